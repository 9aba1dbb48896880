/*
 * Manages goods records in the WARE table through a grid, with category and department lists
 * alongside. returnSearchSql turns the search combos into a string of AND conditions, which is
 * kept in the sql field and passed to every WareGridviewLoad call, so deletes, inserts and
 * searches all redraw the same filtered view. The Excel export puts SELECT * FROM WARE WHERE 1=1
 * in front of the same kind of string. Grid edits are written back one cell at a time as UPDATE or
 * INSERT statements run through MeterialFunction.dbObject. The year and month combos enable or
 * disable the finer date combos, and returnSearchSql reads only the enabled ones.
 */
using meterial.app;
using meterial.coin;
using System;
using System.Windows.Forms;


namespace meterial.ware
{
    public partial class ware : Form
    {
        
        public ware()
        {
            InitializeComponent();
        }

        private void ware_Load(object sender, EventArgs e)
        {

            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // sql is still empty at this point, so the first load passes no extra conditions.
            MeterialFunction.WareGridviewLoad(sql, this.wareGridView);

            this.cmblDepartment.DataSource = MeterialFunction.ComltClassInit("l", "department");

            this.cmblClass.DataSource = MeterialFunction.ComltClassInit("l", "ware");

            this.cmblYear.DataSource = MeterialFunction.CmblDateList("year");
            this.cmblYear.DisplayMember = "list";
            this.cmblYear.ValueMember = "value";

            this.cmblMonth.DataSource = MeterialFunction.CmblDateList("month");
            this.cmblMonth.DisplayMember = "list";
            this.cmblMonth.ValueMember = "value";

            this.cmblDay.DataSource = MeterialFunction.CmblDateList("day");
            this.cmblDay.DisplayMember = "list";
            this.cmblDay.ValueMember = "value";

            // The first entry is the 请选择 placeholder that returnSearchSql skips, so state is
            // unfiltered by default.
            String[] states = {"请选择",
                               "库存",
                               "转移"};
            this.cmblState.DataSource = states;
        }

        #region 数据记录集操作节
       

        /// <summary>
        /// AND-condition string from the last search; it stays empty until 查询 is pressed and is
        /// reused on every grid reload.
        /// </summary>
        string sql = "";

        private void wareGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            try
            {
                // Column 10 is the delete cell; rows whose id is empty or 0 have nothing to
                // delete.
                if (e.ColumnIndex == 10)
                {
                    string strid = this.wareGridView.Rows[e.RowIndex].Cells["id"].Value.ToString();
                    if (strid != "" && strid != "0")
                    {
                        string delsql = "DELETE FROM WARE WHERE ID=" + strid ;
                        if (MessageBox.Show("确定要删除该行记录？", "修改提示", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                        {
                            if (MeterialFunction.dbObject.ExecuteNonQuery(delsql))
                            {
                                // Reloads with the current filter so the view stays on the last
                                // search.
                                MeterialFunction.WareGridviewLoad(sql, this.wareGridView);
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


        private void wareGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The row id decides the action: 0 reloads to undo the edit, a value updates that
                // row, and empty inserts a new row.
                string strid = this.wareGridView.Rows[e.RowIndex].Cells["id"].Value.ToString();
                if (strid == "0")
                {
                    MeterialFunction.WareGridviewLoad(sql, this.wareGridView);
                    return;
                }
                string cmdsql = "";
                if(strid != "")
                {
                    // The grid column's Name is used as the table column, so grid column names
                    // must match WARE's columns; single quotes are doubled, e.g. O'Brien is
                    // written as 'O''Brien'.
                    cmdsql = "UPDATE WARE SET " + this.wareGridView.Columns[e.ColumnIndex].Name + " = '"
                            + Convert.ToString(this.wareGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Replace("'", "''") + "'  WHERE ID=" + strid;
                    // On a successful update the grid is not reloaded, since the cell already
                    // holds the new value.
                    if (MeterialFunction.dbObject.ExecuteNonQuery(cmdsql))
                    {
                        return;
                    }
                }
                else
                {
                    // A new row gets only the one edited column; only after the user confirms and
                    // the insert succeeds is the grid reloaded with the current filter.
                    cmdsql = "INSERT INTO WARE(" + this.wareGridView.Columns[e.ColumnIndex].Name + ")VALUES('"
                            + Convert.ToString(this.wareGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Replace("'", "''") + "')";
                    if (MessageBox.Show("是否添加该条记录？", "添加提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        
                        if (MeterialFunction.dbObject.ExecuteNonQuery(cmdsql))
                        {
                            MeterialFunction.WareGridviewLoad(sql, this.wareGridView);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs when a typed value cannot be converted for its column: column 2 gets a numbers-only
        /// message, column 5 a date-format message, and others a general format error.
        /// </summary>
        private void wareGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2)
                {
                    MessageBox.Show("只能是数字");
                    return;
                }
                if (e.ColumnIndex == 5)
                {
                    MessageBox.Show("错误！正确格式为：‘0000-00-00’");
                    return;
                }
                MessageBox.Show("格式错误！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion


        #region 按钮控件节
       

        //类型管理
        private void btClasConfig_Click(object sender, EventArgs e)
        {
            ClassConfig fClassConfig = new ClassConfig("ware");
            fClassConfig.ShowDialog();
        }

        //类别添加/修改
        private void btClassAdd_Click(object sender, EventArgs e)
        {
            // Whitespace-only names are ignored, but InsertXml receives the untrimmed text.
            if (this.txClass.Text.Trim() != "")
            {
                string rs = MeterialFunction.InsertXml(this.txClass.Text,"ware");
                // InsertXml returns OK on success; any other string is shown to the user as it is.
                if (rs != "OK")
                {
                    MessageBox.Show(rs);
                    return;
                }
                else
                {
                    this.txClass.Text = "";
                    MessageBox.Show("成功！");
                    // Rebinding reloads the filter list so the new category can be picked at once.
                    this.cmblClass.DataSource = MeterialFunction.ComltClassInit("l", "ware");
                    this.cmblClass.Focus();
                }
            }
        }


        /// <summary>
        /// Same flow as btClassAdd_Click, stored under the department key and refreshing
        /// cmblDepartment.
        /// </summary>
        private void btDepartmentAdd_Click(object sender, EventArgs e)
        {
            if (this.txDepartment.Text.Trim() != "")
            {
                string rs = MeterialFunction.InsertXml(this.txDepartment.Text, "department");
                if (rs != "OK")
                {
                    MessageBox.Show(rs);
                    return;
                }
                else
                {
                    this.txDepartment.Text = "";
                    MessageBox.Show("成功！");
                    this.cmblDepartment.DataSource = MeterialFunction.ComltClassInit("l", "department");
                    this.cmblDepartment.Focus();
                }
            }
        }


        //查询SQL返回
        private void btSearch_Click(object sender, EventArgs e)
        {
            
            // Stores the conditions so later deletes, inserts and undone edits keep this filter.
            sql = returnSearchSql();
            MeterialFunction.WareGridviewLoad(sql, this.wareGridView);
            
        }



        /// <summary>
        /// Builds conditions that each begin with AND, e.g. class A and state 库存 give " AND
        /// CLASS='A' AND state='库存'"; the caller supplies the WHERE. The placeholder 请选择 means no
        /// filter for that combo.
        /// </summary>
        private string returnSearchSql()
        {
            string searchSql = "";
            if (this.cmblClass.SelectedValue.ToString() != "请选择")
            {
                searchSql += " AND CLASS='" + this.cmblClass.SelectedValue.ToString().Replace("'", "''") + "'";

            }
            if (this.cmblDepartment.SelectedValue.ToString() != "请选择")
            {
                searchSql += " AND DEPARTMENT='" + this.cmblDepartment.SelectedValue.ToString().Replace("'", "''") + "'";
            }
            if (this.cmblState.SelectedValue.ToString() != "请选择")
            {
                searchSql += " AND state='" + this.cmblState.SelectedValue.ToString().Replace("'", "''") + "'";
            }
            string year, month, day, timeBegin, timeEnd;
            timeBegin = "";
            timeEnd = "";
            // The date range is as fine as the enabled combos allow: a day gives one date, a month
            // runs from its 1st to the day monthDayNum returns, and a year runs from Jan 1 to Dec
            // 31; a value of 0 means nothing was chosen.
            if (this.cmblYear.Enabled && this.cmblYear.SelectedValue.ToString() != "0")
            {
                year = this.cmblYear.SelectedValue.ToString();
                if (this.cmblMonth.Enabled && this.cmblMonth.SelectedValue.ToString() != "0")
                {
                    month = this.cmblMonth.SelectedValue.ToString();
                    if (this.cmblDay.Enabled && this.cmblDay.SelectedValue.ToString() != "0")
                    {
                        day = this.cmblDay.SelectedValue.ToString();
                        timeBegin = year + '-' + month + '-' + day;
                        timeEnd = year + '-' + month + '-' + day;

                    }
                    else
                    {
                        // Example: year 2024 and month 3 give timeBegin 2024-3-01; month is then
                        // padded to 03, so monthDayNum gets 20240301 and timeEnd is 2024-03-
                        // followed by its result.
                        timeBegin = year + '-' + month + '-' + "01";
                        if (Convert.ToInt32(month) < 10)
                        {
                            month = "0" + month;
                        }
                        timeEnd = year + '-' + month + '-' + NewDateClass.monthDayNum(year + month + "01");
                    }

                }
                else
                {
                    timeBegin = year + '-' + "01" + '-' + "01";
                    timeEnd = year + '-' + "12" + '-' + "31";
                }

                // Access-style DATEDIFF('D', a, b) counts the days from a to b. Begin minus the
                // record date must be <= 0 and end minus the record date >= 0, so records dated
                // from timeBegin through timeEnd are kept, both ends included.
                searchSql += " AND DATEDIFF('D',DATEANDTIME,#" + timeBegin + "#)<= 0 AND DATEDIFF('D',DATEANDTIME,#" + timeEnd + "#) >= 0 ";
            }//enddate
            return searchSql;
        }


        /// <summary>
        /// Year 0 resets month and day to their full lists and disables both, so returnSearchSql
        /// ignores them; any other year only re-enables month.
        /// </summary>
        private void cmblYear_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cmblYear.SelectedValue.ToString() == "0")
            {
                try
                {
                    this.cmblMonth.DataSource = MeterialFunction.CmblDateList("month");
                    this.cmblMonth.DisplayMember = "list";
                    this.cmblMonth.ValueMember = "value";

                    this.cmblDay.DataSource = MeterialFunction.CmblDateList("day");
                    this.cmblDay.DisplayMember = "list";
                    this.cmblDay.ValueMember = "value";

                    this.cmblMonth.Enabled = false;
                    this.cmblDay.Enabled = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                this.cmblMonth.Enabled = true;
            }
        }

        /// <summary>
        /// Month 0 resets and disables the day combo; any other month re-enables it.
        /// </summary>
        private void cmblMonth_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cmblMonth.SelectedValue.ToString() == "0")
            {
                try
                {
                    this.cmblDay.DataSource = MeterialFunction.CmblDateList("day");
                    this.cmblDay.DisplayMember = "list";
                    this.cmblDay.ValueMember = "value";

                    this.cmblDay.Enabled = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                this.cmblDay.Enabled = true;
            }
        }



        private void btExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the current combo state, not the stored sql, so it exports what the combos
                // show even if 查询 was not pressed.
                string excelSql = "SELECT * FROM WARE WHERE 1=1" + returnSearchSql();
                System.Data.DataSet ds =MeterialFunction.dbObject.ExecuteQuery(excelSql, "excelTable");
                System.Data.DataTable dt = ds.Tables["excelTable"];
                // Renames columns to Chinese headers for the sheet; a missing column throws and is
                // handled by the catch below.
                dt.Columns["ID"].ColumnName = "系统编号";
                dt.Columns["NUM"].ColumnName = "数量";
                dt.Columns["dateandtime"].ColumnName = "记录时间";
                dt.Columns["class"].ColumnName = "类别";
                dt.Columns["department"].ColumnName = "所属部门";
                dt.Columns["state"].ColumnName = "状态";
                dt.Columns["movetime"].ColumnName = "转交时间";
                dt.Columns["moveto"].ColumnName = "接受人";
                dt.Columns["warename"].ColumnName = "物品名称";
                dt.Columns["personnel"].ColumnName = "记录员";
                dt.Columns["reason"].ColumnName = "备注";
                MeterialFunction.DoToExcel(dt);                
            }
            catch (Exception ex)
            {
               // Failures are written to the log with the exception message, and the user sees
               // only the generic 导出失败 notice.
               MeterialFunction.WriteLogtxt("", ex.Message);
               MessageBox.Show("导出失败！");
            }
        }
        #endregion

    }


}
