/*
 * Static helpers shared by the forms: a login check, a log writer, and create, rename and delete
 * of category names kept in an XML file beside the program. It also has loaders that fill a
 * DataGridView from the database. The three record loaders run a query with a caller-supplied
 * condition and append a summary row whose id is 0; the WARE and PERSONNEL lists also get a blank
 * row below it for new entries. Each loader then hands the table and its column set to ShowGrid,
 * which rebinds the grid. The XML helpers load the file into a fresh XmlDocument on each call and
 * save it after every change, so no document is cached. One database object, built from the
 * startup folder and the dbpath setting, serves every query here.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace meterial.app
{
    /// <summary>
    /// 公共功能：数据库、类别(XML)、列表加载、日志和导出
    /// </summary>
    public static class MeterialFunction
    {
        /// <summary>
        /// 数据库，位于程序目录 + dbpath
        /// </summary>
        public static DbObject dbObject = new DbObject(Application.StartupPath + ConfigurationManager.AppSettings["dbpath"]);
        /// <summary>
        /// XmlList reads this file on every call, so each load sees the file as it is now.
        /// </summary>
        private static readonly string xmlFile = Path.Combine(Application.StartupPath, "class.xml");

        #region 登录与日志
        /// <summary>
        /// 登录验证，通过时返回 "OK"，否则返回原因
        /// </summary>
        public static string LoginCheck(string name, string password, string id)
        {
            // Id and name fill the two ? placeholders in that order, so a user is found only when
            // both match the same row.
            DataTable dt = dbObject.ExecuteQuery("SELECT PASSWORD FROM USERS WHERE USERID=? AND USERNAME=?", "USERS", id, name).Tables["USERS"];
            if (dt.Rows.Count == 0)
            {
                return "用户不存在！";
            }
            // Only the first matching row's password is compared, as exact, case-sensitive text.
            if (dt.Rows[0]["PASSWORD"].ToString() != password)
            {
                return "密码错误！";
            }
            return "OK";
        }

        /// <summary>
        /// 写入程序目录下的日志文件
        /// </summary>
        public static void WriteLogtxt(string name, string text)
        {
            // Appends one line per call and creates log.txt if it is missing. Each line holds the
            // yyyy-MM-dd HH:mm:ss time, the name and the text, separated by single spaces.
            File.AppendAllText(Path.Combine(Application.StartupPath, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + name + " " + text + Environment.NewLine, Encoding.UTF8);
        }
        #endregion

        #region 类别(XML)
        /// <summary>
        /// Loads the whole file into the caller's document and returns the root's child element
        /// named type, or null when there is none. The caller keeps the document so that changes to
        /// the returned element can be written back with doc.Save.
        /// </summary>
        private static XmlElement XmlList(XmlDocument doc, string type)
        {
            doc.Load(xmlFile);
            return (XmlElement)doc.DocumentElement.SelectSingleNode(type);
        }

        private static XmlElement XmlItem(XmlDocument doc, string id, string type)
        {
            // Apostrophes are stripped from id so it cannot end the quoted XPath literal early; id
            // "3" selects item[@id='3']. No match gives null, which EditFromXml and DelFromXml
            // report as false.
            return (XmlElement)XmlList(doc, type).SelectSingleNode("item[@id='" + id.Replace("'", "") + "']");
        }

        /// <summary>
        /// 添加类别，成功返回 "OK"，否则返回提示
        /// </summary>
        public static string InsertXml(string name, string type)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement list = XmlList(doc, type);
            // A new id is one more than the largest existing id, not the count: ids 1, 2 and 5
            // give 6, and an empty list gives 1. Every item needs a numeric id, since
            // Convert.ToInt32 throws on empty or non-numeric text.
            int id = 0;
            foreach (XmlElement item in list.SelectNodes("item"))
            {
                // Names are compared exactly. A duplicate returns the message before anything is
                // written, leaving the file unchanged.
                if (item.GetAttribute("name") == name)
                {
                    return "“" + name + "”已存在！";
                }
                id = Math.Max(id, Convert.ToInt32(item.GetAttribute("id")));
            }
            XmlElement added = doc.CreateElement("item");
            added.SetAttribute("id", (id + 1).ToString());
            added.SetAttribute("name", name);
            list.AppendChild(added);
            doc.Save(xmlFile);
            return "OK";
        }

        /// <summary>
        /// Renames the item with that id and saves. When no item has that id, it returns false
        /// without writing the file.
        /// </summary>
        public static bool EditFromXml(string id, string type, string name)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement item = XmlItem(doc, id, type);
            if (item == null)
            {
                return false;
            }
            item.SetAttribute("name", name);
            doc.Save(xmlFile);
            return true;
        }

        public static bool DelFromXml(string id, string type)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement item = XmlItem(doc, id, type);
            if (item == null)
            {
                return false;
            }
            // The item is removed through its parent list element. A freed id comes back only if
            // it was the largest, because InsertXml numbers from the maximum.
            item.ParentNode.RemoveChild(item);
            doc.Save(xmlFile);
            return true;
        }

        /// <summary>
        /// 类别名称列表，mode 为 "l" 时以 "请选择" 开头，为 "s" 时只有名称
        /// </summary>
        public static string[] ComltClassInit(string mode, string type)
        {
            List<string> names = new List<string>();
            // In mode "l" the placeholder takes index 0, so each name sits one index higher than
            // in any other mode; any mode other than "l" gives the names alone.
            if (mode == "l")
            {
                names.Add("请选择");
            }
            foreach (XmlElement item in XmlList(new XmlDocument(), type).SelectNodes("item"))
            {
                names.Add(item.GetAttribute("name"));
            }
            return names.ToArray();
        }

        /// <summary>
        /// 类别管理列表：编号、名称(可编辑)、删除，末行为统计行 "共计"
        /// </summary>
        public static void ClassGridviewLoad(DataGridView grid, string type)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("name");
            foreach (XmlElement item in XmlList(new XmlDocument(), type).SelectNodes("item"))
            {
                dt.Rows.Add(item.GetAttribute("id"), item.GetAttribute("name"));
            }
            // The count is taken before this row is added, so three items give a last row of "共计"
            // in the id column and "3" in the name column.
            dt.Rows.Add("共计", dt.Rows.Count.ToString());
            ShowGrid(grid, dt, TextColumn("id", "编号"), TextColumn("name", "名称"), DelColumn());
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }
        #endregion

        #region 记录列表
        /// <summary>
        /// 资金记录列表，末行(id 为 0)为结余：划入加，支出减
        /// </summary>
        public static void CoinGridviewLoad(string where, DataGridView grid)
        {
            // where is appended right after 1=1 with no space between, so it must begin with a
            // space and a connective, such as " AND CLASS='x'"; an empty string lists every row.
            DataTable dt = Query("SELECT INOUT,NUM,DATEANDTIME,CLASS,STATE,PERSONNEL,REASON,ID AS id FROM COIN WHERE 1=1" + where);
            // Rows whose INOUT is neither 划入 nor 支出 leave the balance unchanged; 100 in and 30 out
            // give 70.
            double balance = 0;
            foreach (DataRow row in dt.Rows)
            {
                if (row["INOUT"].ToString() == "划入")
                {
                    balance += Convert.ToDouble(row["NUM"]);
                }
                if (row["INOUT"].ToString() == "支出")
                {
                    balance -= Convert.ToDouble(row["NUM"]);
                }
            }
            // Unlike the WARE and PERSONNEL lists, this one gets no blank entry row after the
            // summary.
            AddTotal(dt, "INOUT", "结余", "NUM", balance);
            ShowGrid(grid, dt,
                Column(new DataGridViewColumn(new CoinGridviewTextboxComboxCell()), "INOUT", "划入/支出"),
                TextColumn("NUM", "金额"),
                TextColumn("DATEANDTIME", "记录时间"),
                Column(new DataGridViewColumn(new CoinGridviewTextboxComboxCell()), "CLASS", "类别"),
                Column(new DataGridViewColumn(new CoinGridviewTextboxComboxCell()), "STATE", "状态"),
                TextColumn("PERSONNEL", "记录员"),
                TextColumn("REASON", "备注"),
                TextColumn("id", "系统编号"),
                DelColumn());
        }

        /// <summary>
        /// 物资记录列表，统计行(id 为 0)为数量合计，其下为新增行
        /// </summary>
        public static void WareGridviewLoad(string where, DataGridView grid)
        {
            DataTable dt = Query("SELECT DEPARTMENT,WARENAME,NUM,CLASS,MARK,DATEANDTIME,STATE,MOVETIME,MOVETO,PERSONNEL,REASON,ID AS id FROM WARE WHERE 1=1" + where);
            long total = 0;
            foreach (DataRow row in dt.Rows)
            {
                // NULL quantities are skipped, so quantities 3, NULL and 4 total 7.
                if (row["NUM"] != DBNull.Value)
                {
                    total += Convert.ToInt64(row["NUM"]);
                }
            }
            AddTotal(dt, "DEPARTMENT", "合计", "NUM", total);
            // The row after the total has an empty id, which marks it as the row for a new entry.
            dt.Rows.Add(dt.NewRow());
            ShowGrid(grid, dt,
                Column(new WareGridviewTextboxComboxColumn(), "DEPARTMENT", "所属部门"),
                TextColumn("WARENAME", "物品名称"),
                TextColumn("NUM", "数量"),
                Column(new WareGridviewTextboxComboxColumn(), "CLASS", "类别"),
                Column(new WareGridviewTextboxComboxColumn(), "MARK", "标记"),
                TextColumn("DATEANDTIME", "记录时间"),
                Column(new WareGridviewTextboxComboxColumn(), "STATE", "状态"),
                TextColumn("MOVETIME", "转交时间"),
                TextColumn("MOVETO", "接受人"),
                TextColumn("PERSONNEL", "记录员"),
                DelColumn(),
                TextColumn("REASON", "备注"),
                TextColumn("id", "系统编号"));
        }

        /// <summary>
        /// 人员列表，统计行(id 为 0)为人数，其下为新增行
        /// </summary>
        public static void PersonnelGridviewLoad(string where, DataGridView grid)
        {
            // This SQL already ends with a space after 1=1.
            DataTable dt = Query("SELECT ID AS id,USERNAME,PERSONNEL,DEPARTMENT,REASON,DATEANDTIME FROM PERSONNEL WHERE 1=1 " + where);
            // The count is taken before the summary row is added and is stored as text in the
            // PERSONNEL column, so two people give "2 人".
            AddTotal(dt, "USERNAME", "共计", "PERSONNEL", dt.Rows.Count + " 人");
            dt.Rows.Add(dt.NewRow());
            ShowGrid(grid, dt,
                TextColumn("id", "编号"),
                TextColumn("USERNAME", "姓名"),
                TextColumn("PERSONNEL", "用户"),
                TextColumn("DEPARTMENT", "所属部门"),
                TextColumn("REASON", "备注"),
                TextColumn("DATEANDTIME", "记录时间"),
                DelColumn());
        }

        private static DataTable Query(string sql)
        {
            return dbObject.ExecuteQuery(sql, "list").Tables["list"];
        }

        /// <summary>
        /// The table needs a column named id, which each list query provides by aliasing ID. The
        /// value 0 sets the summary row apart from stored records and from the blank row, whose id
        /// is empty.
        /// </summary>
        private static void AddTotal(DataTable table, string labelField, string label, string valueField, object value)
        {
            DataRow row = table.NewRow();
            row["id"] = 0;
            row[labelField] = label;
            row[valueField] = value;
            table.Rows.Add(row);
        }

        private static void ShowGrid(DataGridView grid, DataTable table, params DataGridViewColumn[] columns)
        {
            // A reload from a CellValueChanged handler comes while the edit is being committed:
            // it waits until the grid has finished with the edited row.
            if (grid.IsCurrentCellInEditMode)
            {
                // The deferred call reruns later on the grid's UI thread with the same arguments,
                // which needs the grid's handle to exist.
                grid.BeginInvoke(new MethodInvoker(delegate { ShowGrid(grid, table, columns); }));
                return;
            }
            // The lists' new row is their table's last row, with an empty id: under Mono the grid's
            // own new row goes astray from one binding to the next.
            grid.AllowUserToAddRows = false;
            // Unbinding before the columns are replaced and binding last lets the new columns
            // attach to the table by DataPropertyName. With automatic generation off, no other
            // field gets a column.
            grid.DataSource = null;
            grid.AutoGenerateColumns = false;
            grid.Columns.Clear();
            grid.Columns.AddRange(columns);
            // Every column set must include one named id, or this indexer returns null and the
            // line throws. Each loader here passes one; DelColumn's unnamed column does not count.
            grid.Columns["id"].ReadOnly = true;
            grid.DataSource = table;
        }

        /// <summary>
        /// 表格的下拉编辑控件。Mono 的 DataGridViewTextBoxCell 会换上它自己的文本框，此时换回下拉框
        /// </summary>
        internal static DataGridViewComboBoxEditingControl ComboEditingControl(DataGridView grid)
        {
            // A new combo is made only when the current editing control is not one already, so
            // repeated calls within one edit return the same control.
            if (!(grid.EditingControl is DataGridViewComboBoxEditingControl))
            {
                DataGridViewComboBoxEditingControl combo = new DataGridViewComboBoxEditingControl();
                // 其文本与选中项不同步：选中第一项时也要写回文本
                combo.SelectionChangeCommitted += delegate { combo.Text = combo.GetItemText(combo.SelectedItem); };
                // Reflection sets the grid's non-public EditingControlInternal property. If the
                // runtime's DataGridView lacks it, GetProperty returns null and this call throws.
                typeof(DataGridView).GetProperty("EditingControlInternal", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(grid, combo, null);
            }
            return (DataGridViewComboBoxEditingControl)grid.EditingControl;
        }

        /// <summary>
        /// Name and DataPropertyName are both set to the field, so a column can be looked up by
        /// field name, as ShowGrid does with id, and it binds to that field.
        /// </summary>
        private static DataGridViewColumn Column(DataGridViewColumn column, string field, string header)
        {
            column.Name = field;
            column.DataPropertyName = field;
            column.HeaderText = header;
            return column;
        }

        private static DataGridViewColumn TextColumn(string field, string header)
        {
            return Column(new DataGridViewTextBoxColumn(), field, header);
        }

        /// <summary>
        /// The button column has no Name or DataPropertyName, so it binds to nothing. With
        /// UseColumnTextForButtonValue, every row shows 删除, including the summary and blank rows.
        /// </summary>
        private static DataGridViewColumn DelColumn()
        {
            DataGridViewButtonColumn column = new DataGridViewButtonColumn();
            column.HeaderText = "删除";
            column.Text = "删除";
            column.UseColumnTextForButtonValue = true;
            return column;
        }
        #endregion

        #region 查询条件与导出
        /// <summary>
        /// 日期下拉列表("year"、"month"、"day")，首行值 "0" 表示全部
        /// </summary>
        public static DataTable CmblDateList(string kind)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("list");
            dt.Columns.Add("value");
            dt.Rows.Add("全部", "0");
            if (kind == "year")
            {
                // Years run from the current year down to 2000 inclusive, so a current year Y
                // gives Y − 1999 rows after 全部.
                for (int year = DateTime.Now.Year; year >= 2000; year--)
                {
                    dt.Rows.Add(year + "年", year.ToString());
                }
            }
            if (kind == "month")
            {
                for (int month = 1; month <= 12; month++)
                {
                    dt.Rows.Add(month + "月", month.ToString());
                }
            }
            // Days run to 31 whatever the month. A kind other than year, month or day returns only
            // the 全部 row.
            if (kind == "day")
            {
                for (int day = 1; day <= 31; day++)
                {
                    dt.Rows.Add(day + "日", day.ToString());
                }
            }
            return dt;
        }

        /// <summary>
        /// 数据格式验证
        /// </summary>
        public static bool CheckData(string value, string pattern)
        {
            // IsMatch succeeds on a match anywhere in value, so a pattern must be anchored with ^
            // and $ to check the whole text; \d+ alone accepts "a1".
            return Regex.IsMatch(value, pattern);
        }

        /// <summary>
        /// 导出为 EXCEL 可打开的 CSV 文件(UTF-8)
        /// </summary>
        public static void DoToExcel(DataTable table)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.DefaultExt = "csv";
            sfd.Filter = "EXCEL(*.csv)|*.csv|所有文件|*.*";
            sfd.Title = "导出EXCEL";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The header line holds the DataTable's column names, not the grid's headers. It is
            // followed by one line per row, in table order.
            StringBuilder csv = new StringBuilder();
            List<object> names = new List<object>();
            foreach (DataColumn column in table.Columns)
            {
                names.Add(column.ColumnName);
            }
            csv.AppendLine(CsvLine(names.ToArray()));
            foreach (DataRow row in table.Rows)
            {
                csv.AppendLine(CsvLine(row.ItemArray));
            }
            // UTF8Encoding(true) writes a byte order mark, which lets Excel read the Chinese text
            // as UTF-8. An existing file at that path is overwritten.
            File.WriteAllText(sfd.FileName, csv.ToString(), new UTF8Encoding(true));
            MessageBox.Show("导出成功！");
        }

        private static string CsvLine(object[] values)
        {
            List<string> cells = new List<string>();
            foreach (object value in values)
            {
                // Every value is quoted and inner quotes are doubled, so commas and line breaks
                // stay inside the cell: a"b becomes "a""b". Null and DBNull give an empty quoted
                // cell.
                cells.Add("\"" + Convert.ToString(value).Replace("\"", "\"\"") + "\"");
            }
            return string.Join(",", cells.ToArray());
        }
        #endregion
    }
}
