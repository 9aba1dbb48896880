namespace meterial.config
{
    partial class admin
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.txPersonnel = new System.Windows.Forms.TextBox();
            this.cmblDepartment = new System.Windows.Forms.ComboBox();
            this.personnelGridview = new System.Windows.Forms.DataGridView();
            this.btDepartment = new System.Windows.Forms.Button();
            this.btCoinClass = new System.Windows.Forms.Button();
            this.btWareClass = new System.Windows.Forms.Button();
            this.btDataBak = new System.Windows.Forms.Button();
            this.txDepartment = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btAddDepartment = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.personnelGridview)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txName);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btSearch);
            this.groupBox2.Controls.Add(this.txPersonnel);
            this.groupBox2.Controls.Add(this.cmblDepartment);
            this.groupBox2.Controls.Add(this.personnelGridview);
            this.groupBox2.Location = new System.Drawing.Point(5, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(474, 254);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "人员管理";
            // 
            // txName
            // 
            this.txName.Location = new System.Drawing.Point(325, 16);
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(76, 21);
            this.txName.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(294, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "姓名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "所属部门";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(178, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "用户";
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(410, 14);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(59, 23);
            this.btSearch.TabIndex = 3;
            this.btSearch.Text = "查  询";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // txPersonnel
            // 
            this.txPersonnel.Location = new System.Drawing.Point(211, 16);
            this.txPersonnel.Name = "txPersonnel";
            this.txPersonnel.Size = new System.Drawing.Size(76, 21);
            this.txPersonnel.TabIndex = 2;
            // 
            // cmblDepartment
            // 
            this.cmblDepartment.FormattingEnabled = true;
            this.cmblDepartment.Location = new System.Drawing.Point(64, 17);
            this.cmblDepartment.Name = "cmblDepartment";
            this.cmblDepartment.Size = new System.Drawing.Size(109, 20);
            this.cmblDepartment.TabIndex = 1;
            // 
            // personnelGridview
            // 
            this.personnelGridview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.personnelGridview.Location = new System.Drawing.Point(6, 45);
            this.personnelGridview.Name = "personnelGridview";
            this.personnelGridview.RowHeadersVisible = false;
            this.personnelGridview.RowTemplate.Height = 23;
            this.personnelGridview.Size = new System.Drawing.Size(460, 200);
            this.personnelGridview.TabIndex = 0;
            this.personnelGridview.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.personnelGridview_CellValueChanged);
            this.personnelGridview.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.personnelGridview_DataError);
            this.personnelGridview.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.personnelGridview_CellContentClick);
            // 
            // btDepartment
            // 
            this.btDepartment.Location = new System.Drawing.Point(11, 141);
            this.btDepartment.Name = "btDepartment";
            this.btDepartment.Size = new System.Drawing.Size(89, 23);
            this.btDepartment.TabIndex = 2;
            this.btDepartment.Text = "部门类别设置";
            this.btDepartment.UseVisualStyleBackColor = true;
            this.btDepartment.Click += new System.EventHandler(this.btDepartment_Click);
            // 
            // btCoinClass
            // 
            this.btCoinClass.Location = new System.Drawing.Point(11, 58);
            this.btCoinClass.Name = "btCoinClass";
            this.btCoinClass.Size = new System.Drawing.Size(89, 23);
            this.btCoinClass.TabIndex = 3;
            this.btCoinClass.Text = "资金类别设置";
            this.btCoinClass.UseVisualStyleBackColor = true;
            this.btCoinClass.Click += new System.EventHandler(this.btCoinClass_Click);
            // 
            // btWareClass
            // 
            this.btWareClass.Location = new System.Drawing.Point(11, 18);
            this.btWareClass.Name = "btWareClass";
            this.btWareClass.Size = new System.Drawing.Size(89, 23);
            this.btWareClass.TabIndex = 4;
            this.btWareClass.Text = "物资类别设置";
            this.btWareClass.UseVisualStyleBackColor = true;
            this.btWareClass.Click += new System.EventHandler(this.btWareClass_Click);
            // 
            // btDataBak
            // 
            this.btDataBak.Location = new System.Drawing.Point(11, 100);
            this.btDataBak.Name = "btDataBak";
            this.btDataBak.Size = new System.Drawing.Size(89, 23);
            this.btDataBak.TabIndex = 5;
            this.btDataBak.Text = "系统数据备份";
            this.btDataBak.UseVisualStyleBackColor = true;
            this.btDataBak.Click += new System.EventHandler(this.btDataBak_Click);
            // 
            // txDepartment
            // 
            this.txDepartment.Location = new System.Drawing.Point(11, 185);
            this.txDepartment.Name = "txDepartment";
            this.txDepartment.Size = new System.Drawing.Size(89, 21);
            this.txDepartment.TabIndex = 8;
            this.txDepartment.Text = "请输入部门名称";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btAddDepartment);
            this.groupBox1.Controls.Add(this.txDepartment);
            this.groupBox1.Controls.Add(this.btDataBak);
            this.groupBox1.Controls.Add(this.btWareClass);
            this.groupBox1.Controls.Add(this.btCoinClass);
            this.groupBox1.Controls.Add(this.btDepartment);
            this.groupBox1.Location = new System.Drawing.Point(492, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(111, 254);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "综合管理";
            // 
            // btAddDepartment
            // 
            this.btAddDepartment.Location = new System.Drawing.Point(11, 223);
            this.btAddDepartment.Name = "btAddDepartment";
            this.btAddDepartment.Size = new System.Drawing.Size(89, 23);
            this.btAddDepartment.TabIndex = 9;
            this.btAddDepartment.Text = "增 加 部 门";
            this.btAddDepartment.UseVisualStyleBackColor = true;
            this.btAddDepartment.Click += new System.EventHandler(this.btAddDepartment_Click);
            // 
            // admin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 293);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "admin";
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.Admin_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.personnelGridview)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView personnelGridview;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.ComboBox cmblDepartment;
        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txPersonnel;
        private System.Windows.Forms.Button btDepartment;
        private System.Windows.Forms.Button btCoinClass;
        private System.Windows.Forms.Button btWareClass;
        private System.Windows.Forms.Button btDataBak;
        private System.Windows.Forms.TextBox txDepartment;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btAddDepartment;
    }
}
