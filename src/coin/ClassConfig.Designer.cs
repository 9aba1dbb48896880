namespace meterial.coin {
    
    
    public partial class ClassConfig {
        
        private System.ComponentModel.IContainer components = null;
        
        private global::System.Windows.Forms.DataGridView gridviewClassConfig;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.gridviewClassConfig = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewClassConfig)).BeginInit();
            this.SuspendLayout();
            // 
            // gridviewClassConfig
            // 
            this.gridviewClassConfig.AllowUserToAddRows = false;
            this.gridviewClassConfig.AllowUserToOrderColumns = true;
            this.gridviewClassConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridviewClassConfig.Location = new System.Drawing.Point(5, 3);
            this.gridviewClassConfig.Name = "gridviewClassConfig";
            this.gridviewClassConfig.RowHeadersVisible = false;
            this.gridviewClassConfig.RowTemplate.Height = 23;
            this.gridviewClassConfig.Size = new System.Drawing.Size(220, 338);
            this.gridviewClassConfig.TabIndex = 0;
            this.gridviewClassConfig.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridviewClassConfig_CellClick);
            this.gridviewClassConfig.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridviewClassConfig_CellValueChanged);
            // 
            // ClassConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(229, 342);
            this.Controls.Add(this.gridviewClassConfig);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClassConfig";
            this.Text = "类别管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClassConfig_FormClosing);
            this.Load += new System.EventHandler(this.ClassConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridviewClassConfig)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
