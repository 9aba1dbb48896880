/*
 * Main window of the program. On load it runs a login of up to three tries and closes itself if
 * the login fails. Its buttons and menu items then open the coin, ware and admin windows by type
 * name, open a department dialog, copy the database file to a path the user picks, or show fixed
 * messages. Child windows are created by reflection, and an already open window of the same type
 * is reused instead. While WriteLog is true, opening and closing each child is logged under the
 * shared user's name.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using meterial.app;
using System.IO;
using System.Configuration;
using System.Reflection;

namespace meterial
{
    public partial class MainForms:Form
    {
        /// <summary>
        /// When true, opening and closing a child window each add a line to the log through
        /// MeterialFunction.WriteLogtxt.
        /// </summary>
        protected bool WriteLog = true;
        /// <summary>
        /// Passed to the login dialog in ShowLogin and read afterwards for the login check and as
        /// the name in every log line.
        /// </summary>
        protected User user = new User();
        /// <summary>
        /// Container that Dispose in the designer half releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so the controls and handlers, including Load, are
        /// wired before the form is shown.
        /// </summary>
        public MainForms()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 窗体启动事件
        /// </summary>
        /// <param name="sender">sender 对象</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void MainForms_Load(object sender, System.EventArgs e)
        {
            // A false result means the user cancelled or failed three checks, so the window closes
            // during its own load.
            if (ShowLogin())
            {
                this.MaximizeBox = false;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// 打开子窗体
        /// </summary>
        /// <param name="formName">子窗体名称</param>
        /// <returns>Void</returns>
        protected void ShowChildForm(string formName)
        {
            // This window is no MDI container, so its children open as top-level windows (their
            // MdiParent stays null) and are matched among the program's open windows by full type
            // name, so formName must be namespace-qualified, e.g. "meterial.coin.coin". Mono keeps a
            // child that closed itself during Load (a cancelled admin login) in that list, disposed.
            int i = 0;
            // The index is declared outside the loop so the check after it can tell whether a
            // match was found.
            for (i = 0; i < Application.OpenForms.Count; i++)
            {
                if (!Application.OpenForms[i].IsDisposed && Application.OpenForms[i].GetType().ToString().Equals(formName))
                {
                    // A minimized match is restored to normal before it is activated so it comes
                    // back into view.
                    if (Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                        Application.OpenForms[i].WindowState = FormWindowState.Normal;
                    Application.OpenForms[i].Activate();
                    break;
                }
            }
            // A new instance is created only when the loop ran to the end without a break; with 2
            // open windows and no match, i ends at 2.
            if (i == Application.OpenForms.Count)
            {
                // The type is looked up in the assembly that called this method, so formName must
                // name a form class in that assembly.
                Assembly curr = Assembly.GetCallingAssembly();
                Form child = (Form)curr.CreateInstance(formName);
                // Each new child gets the close handler so that its closing is logged too.
                child.Closing += new CancelEventHandler(this.baseChild_Closing);
                child.MdiParent = MdiParent;
                if (WriteLog)
                {
                    MeterialFunction.WriteLogtxt(user.UserName, "LOGIN");
                }
                child.Show();
            }
        }

        /// <summary>
        /// Attached to every child that ShowChildForm creates; it never cancels the close and only
        /// writes a log line.
        /// </summary>
        private void baseChild_Closing(object sender, CancelEventArgs e)
        {
            if (WriteLog)
            {
                MeterialFunction.WriteLogtxt(user.UserName, "EXIT SYSTEM");
            }
        }

        /// <summary>
        /// 登录主界面
        /// </summary>
        /// <returns>Bool</returns>
        protected bool ShowLogin()
        {
            bool result = true;
            DataTable tab = new DataTable();
            tab.Columns.Add("USERID");
            tab.Columns.Add("USERNAME");
            tab.Rows.Add(new object[] { "0", "管 理 员" });
            tab.Rows.Add(new object[] { "1", "普通用户" });
            Form1 loginForm = new Form1(tab, user);

            // Allows up to three tries: fail, fail, pass returns true, while three failed checks
            // leave result false after the last try.
            for (int i = 0; i < 3; i++)
            {

                // The same dialog instance is shown again on each try; cancelling at any point
                // ends the loop with false.
                if (loginForm.ShowDialog() == DialogResult.OK)
                {
                    // The check reads the fields of the user object passed to Form1; any answer
                    // other than "OK" counts as a failed try.
                    if (MeterialFunction.LoginCheck(user.UserName, user.Password, user.UserID) != "OK")
                    {
                        result = false;
                        continue;
                    }
                    else
                    {
                        result = true;
                        break;
                    }
                }
                else
                {
                    result = false;
                    break;
                }
            }
            return result;
        }
        #region 私有事件
        private void btCoin_Click(object sender, System.EventArgs e)
        {
            ShowChildForm("meterial.coin.coin");
        }

        private void btWare_Click(object sender, System.EventArgs e)
        {
            ShowChildForm("meterial.ware.ware");
        }

        private void btConfig_Click(object sender, System.EventArgs e)
        {
            ShowChildForm("meterial.config.admin");
        }

        private void btDataBak_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.AddExtension = true;
                sfd.Filter = "ACCESS 2003(*.mdb)|*.mdb|所有文件|*.*";
                sfd.Title = "数据库另存为";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string tmpPath = sfd.FileName;
                    // StartupPath is joined to the dbpath setting by plain concatenation, so the
                    // setting has to begin with a path separator to point inside the program
                    // folder.
                    string fileName = System.Windows.Forms.Application.StartupPath + ConfigurationManager.AppSettings["dbpath"];
                    // An existing file at the chosen path is overwritten; a missing source or a
                    // locked target lands in the catch below.
                    File.Copy(fileName, tmpPath, true);
                    MessageBox.Show("备份成功！");
                }
                else
                {
                    MessageBox.Show("操作已取消！");
                }
            }
            catch (Exception)
            {
                // Any exception shows only this message, and its details are discarded.
                MessageBox.Show("备份失败！");
            }
        }

        private void menuDepartmentCofig_Click(object sender, EventArgs e)
        {
            // Shown as a modal dialog, so the main window is blocked until it closes, unlike the
            // child windows from ShowChildForm.
            coin.ClassConfig CC = new coin.ClassConfig("department");
            CC.ShowDialog();
        }

        private void menuWareCofig_Click(object sender, EventArgs e)
        {
            ShowChildForm("meterial.ware.ware");
            
        }

        private void menuCoinCofig_Click(object sender, EventArgs e)
        {
            ShowChildForm("meterial.coin.coin");
        }

        private void menuSystemCofig_Click(object sender, EventArgs e)
        {
            ShowChildForm("meterial.config.admin");
        }

        /// <summary>
        /// Same steps as btDataBak_Click, so a change to one should be made in both.
        /// </summary>
        private void menuDataBak_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.AddExtension = true;
                sfd.Filter = "ACCESS 2003(*.mdb)|*.mdb|所有文件|*.*";
                sfd.Title = "数据库另存为";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string tmpPath = sfd.FileName;
                    string fileName = System.Windows.Forms.Application.StartupPath + ConfigurationManager.AppSettings["dbpath"];
                    File.Copy(fileName, tmpPath, true);
                    MessageBox.Show("备份成功！");
                }
                else
                {
                    MessageBox.Show("操作已取消！");
                }
            }
            catch (Exception)
            {
                MessageBox.Show("备份失败！");
            }
        }

        private void menuVesion_Click(object sender, EventArgs e)
        {
            MessageBox.Show("物资管理系统1.0[测试]");
        }

        private void menuAboutUs_Click(object sender, EventArgs e)
        {
            MessageBox.Show("技术支持：张工 示例科技 QQ:10000000");
        }

        private void menuOwner_Click(object sender, EventArgs e)
        {
            MessageBox.Show("授权于：内部使用！");
        }

        private void menu_sm_Click(object sender, EventArgs e)
        {
            MessageBox.Show("内部软件！严禁反编译、破解!2005-11-30");
        }
        #endregion
    }
}
