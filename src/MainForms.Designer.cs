namespace meterial
{
    partial class MainForms
    {
/// <summary>
/// 必需的设计器变量。
/// </summary>
        private System.Windows.Forms.Button btCoin;
        private System.Windows.Forms.Button btWare;
        private System.Windows.Forms.Button btConfig;
        private System.Windows.Forms.Button btDataBak;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuOption;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        private System.Windows.Forms.ToolStripMenuItem menuDepartmentCofig;
        private System.Windows.Forms.ToolStripMenuItem menuWareCofig;
        private System.Windows.Forms.ToolStripMenuItem menuCoinCofig;
        private System.Windows.Forms.ToolStripMenuItem menuSystemCofig;
        private System.Windows.Forms.ToolStripMenuItem menuDataBak;
        private System.Windows.Forms.ToolStripMenuItem menuVesion;
        private System.Windows.Forms.ToolStripMenuItem menuAboutUs;
        private System.Windows.Forms.ToolStripMenuItem menuOwner;
        private System.Windows.Forms.ToolStripMenuItem menu_sm;

/// <summary>
/// 清理所有正在使用的资源。
/// </summary>
/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

/// <summary>
/// 设计器支持所需的方法 - 不要修改
/// 使用代码编辑器修改此方法的内容。
/// </summary>
        private void InitializeComponent()
        {
            this.btCoin = new System.Windows.Forms.Button();
            this.btWare = new System.Windows.Forms.Button();
            this.btConfig = new System.Windows.Forms.Button();
            this.btDataBak = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDepartmentCofig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWareCofig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCoinCofig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSystemCofig = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataBak = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVesion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAboutUs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOwner = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_sm = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCoin
            // 
            this.btCoin.ForeColor = System.Drawing.Color.Black;
            this.btCoin.Location = new System.Drawing.Point(490, 123);
            this.btCoin.Name = "btCoin";
            this.btCoin.Size = new System.Drawing.Size(93, 34);
            this.btCoin.TabIndex = 0;
            this.btCoin.Text = "资金管理";
            this.btCoin.UseVisualStyleBackColor = true;
            this.btCoin.Click += new System.EventHandler(this.btCoin_Click);
            // 
            // btWare
            // 
            this.btWare.ForeColor = System.Drawing.Color.Black;
            this.btWare.Location = new System.Drawing.Point(205, 123);
            this.btWare.Name = "btWare";
            this.btWare.Size = new System.Drawing.Size(93, 34);
            this.btWare.TabIndex = 1;
            this.btWare.Text = "物资管理";
            this.btWare.UseVisualStyleBackColor = true;
            this.btWare.Click += new System.EventHandler(this.btWare_Click);
            // 
            // btConfig
            // 
            this.btConfig.ForeColor = System.Drawing.Color.Black;
            this.btConfig.Location = new System.Drawing.Point(205, 296);
            this.btConfig.Name = "btConfig";
            this.btConfig.Size = new System.Drawing.Size(93, 34);
            this.btConfig.TabIndex = 2;
            this.btConfig.Text = "系统设置";
            this.btConfig.UseVisualStyleBackColor = true;
            this.btConfig.Click += new System.EventHandler(this.btConfig_Click);
            // 
            // btDataBak
            // 
            this.btDataBak.ForeColor = System.Drawing.Color.Black;
            this.btDataBak.Location = new System.Drawing.Point(490, 296);
            this.btDataBak.Name = "btDataBak";
            this.btDataBak.Size = new System.Drawing.Size(93, 34);
            this.btDataBak.TabIndex = 3;
            this.btDataBak.Text = "数据备份";
            this.btDataBak.UseVisualStyleBackColor = true;
            this.btDataBak.Click += new System.EventHandler(this.btDataBak_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuOption,
            this.menuAbout});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(852, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuOption
            // 
            this.MenuOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDepartmentCofig,
            this.menuWareCofig,
            this.menuCoinCofig,
            this.menuSystemCofig,
            this.menuDataBak});
            this.MenuOption.Name = "MenuOption";
            this.MenuOption.Size = new System.Drawing.Size(65, 20);
            this.MenuOption.Text = "操作菜单";
            // 
            // menuDepartmentCofig
            // 
            this.menuDepartmentCofig.Name = "menuDepartmentCofig";
            this.menuDepartmentCofig.Size = new System.Drawing.Size(118, 22);
            this.menuDepartmentCofig.Text = "部门管理";
            this.menuDepartmentCofig.Click += new System.EventHandler(this.menuDepartmentCofig_Click);
            // 
            // menuWareCofig
            // 
            this.menuWareCofig.Name = "menuWareCofig";
            this.menuWareCofig.Size = new System.Drawing.Size(118, 22);
            this.menuWareCofig.Text = "物资管理";
            this.menuWareCofig.Click += new System.EventHandler(this.menuWareCofig_Click);
            // 
            // menuCoinCofig
            // 
            this.menuCoinCofig.Name = "menuCoinCofig";
            this.menuCoinCofig.Size = new System.Drawing.Size(118, 22);
            this.menuCoinCofig.Text = "资金管理";
            this.menuCoinCofig.Click += new System.EventHandler(this.menuCoinCofig_Click);
            // 
            // menuSystemCofig
            // 
            this.menuSystemCofig.Name = "menuSystemCofig";
            this.menuSystemCofig.Size = new System.Drawing.Size(118, 22);
            this.menuSystemCofig.Text = "系统设置";
            this.menuSystemCofig.Click += new System.EventHandler(this.menuSystemCofig_Click);
            // 
            // menuDataBak
            // 
            this.menuDataBak.Name = "menuDataBak";
            this.menuDataBak.Size = new System.Drawing.Size(118, 22);
            this.menuDataBak.Text = "数据备份";
            this.menuDataBak.Click += new System.EventHandler(this.menuDataBak_Click);
            // 
            // menuAbout
            // 
            this.menuAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuVesion,
            this.menuAboutUs,
            this.menuOwner,
            this.menu_sm});
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Size = new System.Drawing.Size(65, 20);
            this.menuAbout.Text = "关于系统";
            // 
            // menuVesion
            // 
            this.menuVesion.Name = "menuVesion";
            this.menuVesion.Size = new System.Drawing.Size(152, 22);
            this.menuVesion.Text = "版本说明";
            this.menuVesion.Click += new System.EventHandler(this.menuVesion_Click);
            // 
            // menuAboutUs
            // 
            this.menuAboutUs.Name = "menuAboutUs";
            this.menuAboutUs.Size = new System.Drawing.Size(152, 22);
            this.menuAboutUs.Text = "技术支持";
            this.menuAboutUs.Click += new System.EventHandler(this.menuAboutUs_Click);
            // 
            // menuOwner
            // 
            this.menuOwner.Name = "menuOwner";
            this.menuOwner.Size = new System.Drawing.Size(152, 22);
            this.menuOwner.Text = "授权使用";
            this.menuOwner.Click += new System.EventHandler(this.menuOwner_Click);
            // 
            // menu_sm
            // 
            this.menu_sm.Name = "menu_sm";
            this.menu_sm.Size = new System.Drawing.Size(152, 22);
            this.menu_sm.Text = "严重申明";
            this.menu_sm.Click += new System.EventHandler(this.menu_sm_Click);
            // 
            // MainForms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(852, 473);
            this.Controls.Add(this.btDataBak);
            this.Controls.Add(this.btConfig);
            this.Controls.Add(this.btWare);
            this.Controls.Add(this.btCoin);
            this.Controls.Add(this.menuStrip1);
            this.Name = "MainForms";
            this.Text = "系统主界面";
            this.Load += new System.EventHandler(this.MainForms_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
