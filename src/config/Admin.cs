/*
 * Administration form that requires an administrator login before it fills the department combo
 * box and the personnel grid, and closes itself otherwise. The sql field holds the current search
 * filter built by btSearch_Click and is passed to every later grid reload, so reloads after
 * inserts and deletes keep the same search. Grid edits are written to the PERSONNEL table one cell
 * at a time through MeterialFunction.dbObject. The buttons open ClassConfig dialogs, copy the
 * database file as a backup, and add departments.
 */
using System;
using System.Windows.Forms;
using meterial.coin;
using meterial.app;
using System.Configuration;
using System.Data;

namespace meterial.config
{
     public partial class admin : Form
    {
        /// <summary>
        /// Filter fragment given to PersonnelGridviewLoad; it is empty on first load and replaced
        /// by each search.
        /// </summary>
        string sql = "";
        /// <summary>
        /// Passed to the login dialog Form1, and ShowLogin reads UserID, UserName and Password from
        /// it after each try.
        /// </summary>
        protected User user = new User();

        public admin()
        {
            InitializeComponent();
        }

        private void Admin_Load(object sender, EventArgs e)
        {
            // Data is loaded only after login succeeds; otherwise the form closes from its own
            // Load handler.
            if (ShowLogin())
            {
                cmblDepartment.DataSource = MeterialFunction.ComltClassInit("l", "department");
                MeterialFunction.PersonnelGridviewLoad(sql, personnelGridview);
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Allows up to three tries with the same dialog. Only the row with USERID "0" can pass,
        /// and only when LoginCheck returns "OK". Cancelling stops at once and returns false, and
        /// three failed tries also return false.
        /// </summary>
        protected bool ShowLogin()
        {
            bool result = true;
            DataTable dt = new DataTable();
            dt.Columns.Add("USERID");
            dt.Columns.Add("USERNAME");
            dt.Rows.Add("0", "管 理 员");
            dt.Rows.Add("1", "普通用户");
            Form1 frm = new Form1(dt, user);
            for (int i = 0; i < 3; i++)
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Picking the non-"0" row counts as a failed try without calling LoginCheck,
                    // so three such picks return false.
                    if (user.UserID != "0")
                    {
                        result = false;
                    }
                    else if (MeterialFunction.LoginCheck(user.UserName, user.Password, user.UserID) != "OK")
                    {
                        result = false;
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

        private void btCoinClass_Click(object sender, EventArgs e)
        {
            ClassConfig cc = new ClassConfig("coin");
            cc.ShowDialog(); 
        }

        private void btDepartment_Click(object sender, EventArgs e)
        {
            ClassConfig cc = new ClassConfig("department");
            cc.ShowDialog();    
        }

        private void btWareClass_Click(object sender, EventArgs e)
        {
            ClassConfig cc = new ClassConfig("ware");
            cc.ShowDialog(); 
        }

        private void btDataBak_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.AddExtension = true;
                sfd.Filter = "ACCESS 2003(*.mdb)|*.mdb|所有文件|*.*";
                sfd.Title = "数据库另存为";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string savePath = sfd.FileName;
                    // The live database path is the startup folder plus the dbpath setting, joined
                    // by plain concatenation, so the setting must begin with a path separator.
                    string currPath = Application.StartupPath + ConfigurationManager.AppSettings["dbpath"];
                    // Overwrite is allowed, and any IO error goes to the catch and shows the
                    // failure message.
                    System.IO.File.Copy(currPath, savePath, true);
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

        private void btSearch_Click(object sender, EventArgs e)
        {
            string search = "";
            // The "请选择" entry means no department filter. Each clause begins with AND, so the
            // fragment must follow an existing condition, and single quotes are doubled to keep
            // SQL literals intact.
            if (cmblDepartment.SelectedValue.ToString() != "请选择")
            {
                search += " AND DEPARTMENT='" + cmblDepartment.SelectedValue.ToString().Replace("'", "''") + "'";
            }

            if (txName.Text.Trim() != "")
            {
                search += "AND USERNAME ='" + txName.Text.Replace("'", "''") + "'";
            }

            if (txPersonnel.Text.Trim() != "")
            {
                search += "AND PERSONNEL ='" + txPersonnel.Text.Replace("'", "''") + "'";
            }
   
            // Storing the filter keeps later reloads on the same search.
            sql = search;
            MeterialFunction.PersonnelGridviewLoad(sql, personnelGridview);
        }

        private void btAddDepartment_Click(object sender, EventArgs e)
        {
            // Blank input and the placeholder text preset in the designer are ignored.
            if (txDepartment.Text.Trim() != "" && txDepartment.Text != "请输入部门名称")
            {
                // InsertXml returns "OK" on success; any other string is shown as the error.
                string str = MeterialFunction.InsertXml(txDepartment.Text, "department");
                if (str != "OK")
                {
                    MessageBox.Show(str);
                }
                else
                {
                    MessageBox.Show("成功！");
                    // Rebinding reloads the list so the new department appears.
                    cmblDepartment.DataSource = MeterialFunction.ComltClassInit("l", "department");
                    cmblDepartment.Focus();
                }
            }
        }

        private void personnelGridview_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string id = personnelGridview.Rows[e.RowIndex].Cells["id"].Value.ToString();
                // The row with id "0" can't be edited: reloading discards the change.
                if (id == "0")
                {
                    MeterialFunction.PersonnelGridviewLoad(sql, personnelGridview);
                    return;
                }

                // Convert.ToString turns a null cell into an empty string.
                string cellValue = Convert.ToString(personnelGridview.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Replace("'", "''");
                string newSql = "";
                // An empty id marks a row that is new and not yet in the table.
                if (id != "")//更新纪录
                {
                    // Grid column names must match table fields. For example, changing column
                    // USERNAME on row 12 to abc gives UPDATE PERSONNEL SET [USERNAME] = 'abc'
                    // WHERE ID=12.
                    newSql = "UPDATE PERSONNEL SET [" + personnelGridview.Columns[e.ColumnIndex].Name +
                        "] = '" + cellValue + "'  WHERE ID=" + id;
                    // On success there is no reload, because the grid already shows the new value.
                    if (MeterialFunction.dbObject.ExecuteNonQuery(newSql))
                    {
                        return;
                    }
                }
                else//增加一条纪录
                {
                    // Only the edited column is inserted. The reload that follows gives the row
                    // its id, so later edits on it update instead of inserting again.
                    newSql = "INSERT INTO PERSONNEL([" + personnelGridview.Columns[e.ColumnIndex].Name +
                        "])VALUES('" + cellValue + "')";
                    if (MessageBox.Show("是否添加该条记录？", "添加提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (MeterialFunction.dbObject.ExecuteNonQuery(newSql))
                        {
                            MeterialFunction.PersonnelGridviewLoad(sql, personnelGridview);
                        }
                    }
                }
            }
            catch (Exception es)
            {
                // Errors such as a null id cell are shown as a message box.
                MessageBox.Show(es.Message);
            }
        }

        private void personnelGridview_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Column 5 gets a message with the expected format; every other column gets a
                // generic message.
                if (e.ColumnIndex == 5)
                {
                    MessageBox.Show("错误！正确格式为：‘0000-00-00’");
                }
                else
                {
                    MessageBox.Show("格式错误！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void personnelGridview_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks carry row index -1.
            if (e.RowIndex < 0)
            {
                return;
            }
            try
            {
                // Column 6 works as the delete column. Only rows whose id is neither empty nor "0"
                // are deleted, and only after confirmation.
                if (e.ColumnIndex == 6)
                {
                    string id = personnelGridview.Rows[e.RowIndex].Cells["id"].Value.ToString();
                    if (id != "" && id != "0")
                    {
                        string deleteSql = "DELETE FROM PERSONNEL WHERE ID=" + id;
                        if (MessageBox.Show("确定要删除该行记录？", "修改提示", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            if (MeterialFunction.dbObject.ExecuteNonQuery(deleteSql))
                            {
                                MeterialFunction.PersonnelGridviewLoad(sql, personnelGridview);
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
