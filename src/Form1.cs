/*
 * Login dialog: the user picks an account from a bound table and types a password. Confirming
 * copies the id, name and password into the User passed to the constructor and closes the dialog
 * with OK. The caller then reads them from that same object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using meterial.app;

namespace meterial
{
    /// <summary>
    /// 系统登录：选择用户、输入密码，确定后写入同一个 User 对象
    /// </summary>
    public class Form1 : Form
    {
        private ComboBox cmblUser;
        private TextBox txPassword;
        private Button btOk;
        private Button btCancel;
        private Label label1;
        private Label label2;
        private User user;

        public Form1(DataTable users, User user)
        {
            this.user = user;
            InitializeComponent();
            // The table needs USERNAME and USERID columns: the list shows names, and SelectedValue
            // gives the id that btOk_Click stores.
            cmblUser.DataSource = users;
            cmblUser.DisplayMember = "USERNAME";
            cmblUser.ValueMember = "USERID";
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            user.UserID = cmblUser.SelectedValue.ToString();
            user.UserName = cmblUser.Text;
            user.Password = txPassword.Text;
            txPassword.Text = "";
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.cmblUser = new ComboBox();
            this.txPassword = new TextBox();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 27);
            this.label1.Text = "用  户";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 62);
            this.label2.Text = "密  码";
            // 
            // cmblUser
            // 
            this.cmblUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmblUser.Location = new System.Drawing.Point(80, 23);
            this.cmblUser.Name = "cmblUser";
            this.cmblUser.Size = new System.Drawing.Size(150, 20);
            this.cmblUser.TabIndex = 0;
            // 
            // txPassword
            // 
            this.txPassword.Location = new System.Drawing.Point(80, 58);
            this.txPassword.Name = "txPassword";
            this.txPassword.PasswordChar = '*';
            this.txPassword.Size = new System.Drawing.Size(150, 21);
            this.txPassword.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(60, 100);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "登  录";
            this.btOk.Click += new EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(150, 100);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "取  消";
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // Form1
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(270, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmblUser);
            this.Controls.Add(this.txPassword);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
