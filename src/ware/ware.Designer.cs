#pragma warning disable 1591

namespace meterial.ware {
    
    
    public partial class ware {
        
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.Button btClasConfig;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView wareGridView;
        private System.Windows.Forms.Button btClassAdd;
        private System.Windows.Forms.TextBox txClass;
        private System.Windows.Forms.ComboBox cmblDay;
        private System.Windows.Forms.ComboBox cmblMonth;
        private System.Windows.Forms.ComboBox cmblYear;
        private System.Windows.Forms.ComboBox cmblClass;
        private System.Windows.Forms.ComboBox cmblDepartment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmblState;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btExcel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txDepartment;
        private System.Windows.Forms.Button btDepartmentAdd;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.btClasConfig = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmblState = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmblDay = new System.Windows.Forms.ComboBox();
            this.cmblMonth = new System.Windows.Forms.ComboBox();
            this.cmblYear = new System.Windows.Forms.ComboBox();
            this.cmblClass = new System.Windows.Forms.ComboBox();
            this.cmblDepartment = new System.Windows.Forms.ComboBox();
            this.wareGridView = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txDepartment = new System.Windows.Forms.TextBox();
            this.btDepartmentAdd = new System.Windows.Forms.Button();
            this.btExcel = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txClass = new System.Windows.Forms.TextBox();
            this.btClassAdd = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wareGridView)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btClasConfig
            // 
            this.btClasConfig.Location = new System.Drawing.Point(313, 17);
            this.btClasConfig.Name = "btClasConfig";
            this.btClasConfig.Size = new System.Drawing.Size(102, 23);
            this.btClasConfig.TabIndex = 0;
            this.btClasConfig.Text = "类别管理";
            this.btClasConfig.UseVisualStyleBackColor = true;
            this.btClasConfig.Click += new System.EventHandler(this.btClasConfig_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btSearch);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmblState);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmblDay);
            this.groupBox1.Controls.Add(this.cmblMonth);
            this.groupBox1.Controls.Add(this.cmblYear);
            this.groupBox1.Controls.Add(this.cmblClass);
            this.groupBox1.Controls.Add(this.cmblDepartment);
            this.groupBox1.Controls.Add(this.wareGridView);
            this.groupBox1.Location = new System.Drawing.Point(2, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(849, 393);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "物资记录列表";
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(761, 22);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 23);
            this.btSearch.TabIndex = 11;
            this.btSearch.Text = "查   询";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(634, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "状态";
            // 
            // cmblState
            // 
            this.cmblState.FormattingEnabled = true;
            this.cmblState.Location = new System.Drawing.Point(669, 23);
            this.cmblState.Name = "cmblState";
            this.cmblState.Size = new System.Drawing.Size(74, 20);
            this.cmblState.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(366, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "日期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(205, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "类别";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "所属部门";
            // 
            // cmblDay
            // 
            this.cmblDay.FormattingEnabled = true;
            this.cmblDay.Location = new System.Drawing.Point(551, 23);
            this.cmblDay.Name = "cmblDay";
            this.cmblDay.Size = new System.Drawing.Size(74, 20);
            this.cmblDay.TabIndex = 5;
            // 
            // cmblMonth
            // 
            this.cmblMonth.FormattingEnabled = true;
            this.cmblMonth.Location = new System.Drawing.Point(475, 23);
            this.cmblMonth.Name = "cmblMonth";
            this.cmblMonth.Size = new System.Drawing.Size(70, 20);
            this.cmblMonth.TabIndex = 4;
            this.cmblMonth.SelectedValueChanged += new System.EventHandler(this.cmblMonth_SelectedValueChanged);
            // 
            // cmblYear
            // 
            this.cmblYear.FormattingEnabled = true;
            this.cmblYear.Location = new System.Drawing.Point(402, 23);
            this.cmblYear.Name = "cmblYear";
            this.cmblYear.Size = new System.Drawing.Size(70, 20);
            this.cmblYear.TabIndex = 3;
            this.cmblYear.SelectedValueChanged += new System.EventHandler(this.cmblYear_SelectedValueChanged);
            // 
            // cmblClass
            // 
            this.cmblClass.FormattingEnabled = true;
            this.cmblClass.Location = new System.Drawing.Point(239, 23);
            this.cmblClass.Name = "cmblClass";
            this.cmblClass.Size = new System.Drawing.Size(121, 20);
            this.cmblClass.TabIndex = 2;
            // 
            // cmblDepartment
            // 
            this.cmblDepartment.FormattingEnabled = true;
            this.cmblDepartment.Location = new System.Drawing.Point(74, 23);
            this.cmblDepartment.Name = "cmblDepartment";
            this.cmblDepartment.Size = new System.Drawing.Size(121, 20);
            this.cmblDepartment.TabIndex = 1;
            // 
            // wareGridView
            // 
            this.wareGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.wareGridView.Location = new System.Drawing.Point(7, 58);
            this.wareGridView.Name = "wareGridView";
            this.wareGridView.RowHeadersVisible = false;
            this.wareGridView.RowTemplate.Height = 23;
            this.wareGridView.Size = new System.Drawing.Size(830, 330);
            this.wareGridView.TabIndex = 0;
            this.wareGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.wareGridView_CellValueChanged);
            this.wareGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.wareGridView_DataError);
            this.wareGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.wareGridView_CellContentClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txDepartment);
            this.groupBox2.Controls.Add(this.btDepartmentAdd);
            this.groupBox2.Controls.Add(this.btExcel);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txClass);
            this.groupBox2.Controls.Add(this.btClassAdd);
            this.groupBox2.Controls.Add(this.btClasConfig);
            this.groupBox2.Location = new System.Drawing.Point(2, 405);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(849, 49);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "属性管理";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(554, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "部门名称";
            // 
            // txDepartment
            // 
            this.txDepartment.Location = new System.Drawing.Point(625, 16);
            this.txDepartment.Name = "txDepartment";
            this.txDepartment.Size = new System.Drawing.Size(100, 21);
            this.txDepartment.TabIndex = 15;
            // 
            // btDepartmentAdd
            // 
            this.btDepartmentAdd.Location = new System.Drawing.Point(735, 14);
            this.btDepartmentAdd.Name = "btDepartmentAdd";
            this.btDepartmentAdd.Size = new System.Drawing.Size(102, 23);
            this.btDepartmentAdd.TabIndex = 14;
            this.btDepartmentAdd.Text = "类别添加";
            this.btDepartmentAdd.UseVisualStyleBackColor = true;
            this.btDepartmentAdd.Click += new System.EventHandler(this.btDepartmentAdd_Click);
            // 
            // btExcel
            // 
            this.btExcel.Location = new System.Drawing.Point(433, 17);
            this.btExcel.Name = "btExcel";
            this.btExcel.Size = new System.Drawing.Size(102, 23);
            this.btExcel.TabIndex = 13;
            this.btExcel.Text = "导出EXCEL";
            this.btExcel.UseVisualStyleBackColor = true;
            this.btExcel.Click += new System.EventHandler(this.btExcel_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "类别名称";
            // 
            // txClass
            // 
            this.txClass.Location = new System.Drawing.Point(74, 16);
            this.txClass.Name = "txClass";
            this.txClass.Size = new System.Drawing.Size(100, 21);
            this.txClass.TabIndex = 9;
            // 
            // btClassAdd
            // 
            this.btClassAdd.Location = new System.Drawing.Point(192, 17);
            this.btClassAdd.Name = "btClassAdd";
            this.btClassAdd.Size = new System.Drawing.Size(102, 23);
            this.btClassAdd.TabIndex = 8;
            this.btClassAdd.Text = "类别添加";
            this.btClassAdd.UseVisualStyleBackColor = true;
            this.btClassAdd.Click += new System.EventHandler(this.btClassAdd_Click);
            // 
            // ware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 473);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ware";
            this.Text = "物资管理";
            this.Load += new System.EventHandler(this.ware_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wareGridView)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore 1591
