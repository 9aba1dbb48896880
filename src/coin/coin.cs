/*
 * Runs a Windows Forms screen that records money moving in (划入) or out (支出) of a COIN table, edits
 * and deletes those records in a grid, searches them and exports them to Excel. All database work
 * goes through MeterialFunction.dbObject with SQL text assembled here. The grid is refilled by
 * MeterialFunction.CoinGridviewLoad on load, add, delete and search. returnSearchSql turns the
 * search controls into a chain of AND conditions. The search button stores that chain in the sql
 * field so later reloads keep the filter, while export rebuilds it from the controls each time.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using meterial.app;

namespace meterial.coin
{
    /// <summary>
    /// 资金管理
    /// </summary>
    public class coin : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds the entry controls for a new record: amount, direction, class, state, operator and
        /// remark.
        /// </summary>
        private System.Windows.Forms.GroupBox grpAdd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbCoin;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.DataGridView dgdCoinView;
        /// <summary>
        /// Holds the search controls, the export button and the record grid.
        /// </summary>
        private System.Windows.Forms.GroupBox grpConfig;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmblState;
        private System.Windows.Forms.ComboBox cmblClass;
        private System.Windows.Forms.TextBox txPersonnel;
        private System.Windows.Forms.TextBox txReason;
        private System.Windows.Forms.ComboBox cmblFindClass;
        /// <summary>
        /// Holds the controls for adding a new class and opening the class maintenance dialog.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btClass;
        private System.Windows.Forms.TextBox txClass;
        private System.Windows.Forms.Button btExcel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdFindIn;
        private System.Windows.Forms.RadioButton rdFindOut;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btFindOk;
        private System.Windows.Forms.RadioButton rdbOut;
        private System.Windows.Forms.RadioButton rdbIn;
        private System.Windows.Forms.TextBox txNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmblDay;
        private System.Windows.Forms.ComboBox cmblMonth;
        private System.Windows.Forms.ComboBox cmblYear;
        private System.Windows.Forms.Button btConfigClass;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Has no handler of its own; when it is selected, rdFindIn and rdFindOut are both
        /// unchecked, so returnSearchSql adds no direction filter.
        /// </summary>
        private System.Windows.Forms.RadioButton rdAll;
        /// <summary>
        /// Holds the condition suffix built by returnSearchSql; an empty string means no filter. It
        /// is reused on every reload so adds and deletes keep the last search.
        /// </summary>
        private string sql ="";

		private System.ComponentModel.IContainer components = null; 

		public coin()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 载入窗口
		/// </summary>
		private void coin_Load(object sender, System.EventArgs e)
		{
            // The first grid load passes the still-empty sql field, so every record is shown.
            this.MaximizeBox=false;
            this.MinimizeBox=false;
            MeterialFunction.CoinGridviewLoad(sql,this.dgdCoinView);
            // The add and search class lists are bound to separate ComltClassInit results, so each
            // combo box keeps its own selection.
            this.cmblClass.DataSource=MeterialFunction.ComltClassInit("l","coin");
            string[] strState={"计划","已执行"};
            this.cmblState.DataSource=strState;
            // Each date list exposes "list" as display text and "value" as the value;
            // returnSearchSql reads the value, and a value of "0" means the part is not chosen.
            cmblYear.DataSource=MeterialFunction.CmblDateList("year");
            cmblYear.DisplayMember="list";
            cmblYear.ValueMember="value";
            cmblMonth.DataSource=MeterialFunction.CmblDateList("month");
            cmblMonth.DisplayMember="list";
            cmblMonth.ValueMember="value";
            cmblDay.DataSource=MeterialFunction.CmblDateList("day");
            cmblDay.DisplayMember="list";
            cmblDay.ValueMember="value";
            this.cmblFindClass.DataSource=MeterialFunction.ComltClassInit("l","coin");
		}

        #region 记录添加
        /// <summary>
        /// 添加金额支出或者划拨记录
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            // The pattern accepts an optional minus sign, digits and an optional fractional part:
            // "12.50" and "-3" pass, while ".5", "1." and "1,000" fail.
            if(!MeterialFunction.CheckData(this.txNum.Text,"^(-?\\d+)(\\.\\d+)?$"))
            {
                MessageBox.Show("请输入正确的货币值！");
                // Resets the amount to a valid default so the next attempt starts from a passing
                // value.
                this.txNum.Text="0.00";
                this.txNum.Focus();
            }
            else if(this.cmblClass.SelectedValue.ToString()=="请选择")
            {
                MessageBox.Show("请选择类别");
                this.cmblClass.Focus();
            }
            else
            {
                string inout;
                if(this.rdbIn.Checked)
                    inout="划入";
                else
                    inout="支出";
                // Every user-typed value is passed through EscapeSql before being placed in
                // quotes; NUM is inserted as quoted text, and DATEANDTIME is not set here.
                string sql="INSERT INTO COIN(PERSONNEL,CLASS,NUM,INOUT,STATE,REASON)VALUES('"+EscapeSql(this.txPersonnel.Text)+"','"+EscapeSql(this.cmblClass.SelectedValue)+"','"+EscapeSql(this.txNum.Text)+"','"+inout+"','"+EscapeSql(this.cmblState.SelectedValue)+"','"+EscapeSql(this.txReason.Text)+"')";
                try
                {
                    if(MeterialFunction.dbObject.ExecuteNonQuery(sql))
                    {
                        MessageBox.Show("添加成功！");
                        // Reloads with the form's sql field rather than the local insert text, so
                        // the current search filter stays applied.
                        MeterialFunction.CoinGridviewLoad(this.sql,this.dgdCoinView);
                    }
                }
                catch(Exception ee)
                {
                    System.Windows.Forms.MessageBox.Show(ee.Message);
                }
            }
        }
        #endregion

        //*****************类别处理******************************//
        /// <summary>
        /// 添加费用类别
        /// </summary>
        private void btClass_Click(object sender, System.EventArgs e)
        {
            // Blank or whitespace-only input is ignored without a message.
            if(this.txClass.Text.Trim() !="")
            {
                // InsertXml returns "OK" on success; any other string is shown to the user as the
                // error.
                string result =MeterialFunction.InsertXml(this.txClass.Text,"coin");
                if(result !="OK")
                {
                    MessageBox.Show(result);
                }
                else
                {
                    this.txClass.Text = "";
                    MessageBox.Show("成功！");
                    // Both class combo boxes are rebound so the new class appears in the add list
                    // and in the search list.
                    this.cmblClass.DataSource=MeterialFunction.ComltClassInit("l","coin");
                    this.cmblFindClass.DataSource=MeterialFunction.ComltClassInit("l","coin");
                    this.cmblClass.Focus();
                }
            }
        }
        /// <summary>
        /// 打开类配置窗口
        /// </summary>
        private void btConfigClass_Click(object sender, System.EventArgs e)
        {
            ClassConfig classConfig=new ClassConfig("coin");
            // The dialog is modal, and the class lists are rebound only when it closes with OK.
            DialogResult dr=classConfig.ShowDialog();
            if(dr == DialogResult.OK)
            {
                this.cmblClass.DataSource= MeterialFunction.ComltClassInit("l","coin");
                this.cmblFindClass.DataSource= MeterialFunction.ComltClassInit("l","coin");
            }
        }

        #region 日期条件组装
        private void cmblYear_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Year value "0" means no year. Month and day are rebound to fresh lists and disabled,
            // so returnSearchSql ignores them; any other year re-enables only the month box.
            if(this.cmblYear.SelectedValue.ToString()=="0")
            {
                try
                {
                    cmblMonth.DataSource=MeterialFunction.CmblDateList("month");
                    cmblMonth.DisplayMember="list";
                    cmblMonth.ValueMember="value";
                    cmblDay.DataSource=MeterialFunction.CmblDateList("day");
                    cmblDay.DisplayMember="list";
                    cmblDay.ValueMember="value";
                    cmblMonth.Enabled=false;
                    cmblDay.Enabled=false;
                }
                catch(Exception error)
                {
                    System.Windows.Forms.MessageBox.Show(error.Message);
                }
            }
            else cmblMonth.Enabled=true;
        }
        private void cmblMonth_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Same rule one level down: month "0" rebinds and disables the day box, and any real
            // month enables it.
            if(this.cmblMonth.SelectedValue.ToString()=="0")
            {
                try
                {
                    cmblDay.DataSource=MeterialFunction.CmblDateList("day");
                    cmblDay.DisplayMember="list";
                    cmblDay.ValueMember="value";
                    cmblDay.Enabled=false;
                }
                catch(Exception error)
                {
                    System.Windows.Forms.MessageBox.Show(error.Message);
                }
            }
            else cmblDay.Enabled=true;
        }
        #endregion

        #region 记录Table表修改
        /// <summary>
        /// 记录修改
        /// </summary>
        private void dgdCoinView_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            string sql="";
            try
            {
                // Header cells report a negative row index and are skipped.
                if(e.RowIndex<0)return;
                string id=dgdCoinView.Rows[e.RowIndex].Cells["id"].Value.ToString();
                // A row whose id is "0" is treated as the statistics row and cannot be saved.
                if(id !="0")
                {
                    // The grid column's Name is used as the COIN field name, so each editable
                    // column must be named after its database column; the change is saved at once
                    // and the grid is not reloaded.
                    sql = "UPDATE COIN SET "+ dgdCoinView.Columns[e.ColumnIndex].Name +" = '"+ EscapeSql(dgdCoinView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)+"'  WHERE ID="+id;
                    if(MeterialFunction.dbObject.ExecuteNonQuery(sql))
                    {
                        return;
                    }
                }
                else  MessageBox.Show("无效操作！统计行无法直接进行编辑和保存！"+sql);
            }
            catch(System.Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        /// <summary>
        /// 单格修改输入异常
        /// </summary>
        private void dgdCoinView_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            // Column 1 is treated as the amount and column 4 as the date; every other column gets
            // a generic format or range message.
            if(e.ColumnIndex==1)
            {
                MessageBox.Show("格式错误！正确的货币格式应该为: 0.00  [不能包含其他字母字符]","错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
            }
            else if(e.ColumnIndex==4)
            {
                MessageBox.Show("格式错误！正确的日期格式应该为：0001-00-00","错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
            }
            else
            {
                MessageBox.Show("格式错误！或者超出范围！","错误",MessageBoxButtons.OK,MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 记录删除
        /// </summary>
        private void dgdCoinView_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            string sql="";
            try
            {
                if(e.RowIndex<0)return;
                string id=dgdCoinView.Rows[e.RowIndex].Cells["id"].Value.ToString();
                if(id=="0")
                {
                    return;
                }
                // Only clicks in column 8 delete a row, and only after the user confirms with Yes.
                if(e.ColumnIndex==8)
                {
                    if(MessageBox.Show("确定要删除该行记录？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Hand)==System.Windows.Forms.DialogResult.Yes)
                    {
                        sql="DELETE FROM COIN WHERE ID="+id;
                        if(MeterialFunction.dbObject.ExecuteNonQuery(sql))
                        {
                            // Reloads with the stored search filter so the grid keeps showing the
                            // same subset.
                            MeterialFunction.CoinGridviewLoad(this.sql,this.dgdCoinView);
                        }
                    }
                }
            }
            catch(System.Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        #endregion

        #region 搜索功能
        /// <summary>
        /// 搜索处理
        /// </summary>
        private void btFindOk_Click(object sender, System.EventArgs e)
        {
             sql=returnSearchSql();
             MeterialFunction.CoinGridviewLoad(this.sql,this.dgdCoinView);
        }
        #endregion

        #region 导出EXCEL
        /// <summary>
        /// 导出资金记录
        /// </summary>
        private void btExcel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The filter is rebuilt from the controls at click time, so the export follows the
                // current settings even if the search button was not pressed; "WHERE 1=1" lets
                // every condition begin with AND.
                string sql="SELECT * FROM COIN WHERE 1=1"+returnSearchSql();
                DataSet ds1=MeterialFunction.dbObject.ExecuteQuery(sql,"excelTable");
                DataTable dt = ds1.Tables["excelTable"]; 

                // Renames columns to Chinese headers for the spreadsheet; INOUT keeps its database
                // name.
                dt.Columns["ID"].ColumnName="系统编号";
                dt.Columns["NUM"].ColumnName="金额";
                dt.Columns["dateandtime"].ColumnName="记录时间";
                dt.Columns["class"].ColumnName="类别";
                dt.Columns["state"].ColumnName="状态";
                dt.Columns["personnel"].ColumnName="记录员";
                dt.Columns["reason"].ColumnName="备注";

                MeterialFunction.DoToExcel(dt);
            }
            catch(Exception error)
            {
                // Export errors are written to the log and reported to the user.
                MeterialFunction.WriteLogtxt("",error.Message);
                // If any renamed column is missing, the indexer returns null and the rename
                // throws, so the export ends here as well.
                MessageBox.Show("导出失败！");
            }
        }
        #endregion

        #region 公共功能
        /// <summary>
        /// 返回搜索sql语句from后的条件
        /// </summary>
        /// <returns></returns>
        private string returnSearchSql()
        {
            string search="";
            string year,month,day;
            string timeBegin="";
            string timeEnd="";
            // Conditions are added in order (class, direction, date range); each one starts with "
            // AND", and an empty result means no filter.
            if(cmblFindClass.SelectedValue.ToString() !="请选择")
            {
                search += " AND CLASS='"+EscapeSql(cmblFindClass.SelectedValue.ToString())+"'";
            }
            if(rdFindIn.Checked==true)
            {
                search +=" AND inout='划入' ";
            }
            if(rdFindOut.Checked==true)
            {
                search +=" AND inout='支出' ";
            }
            // A date filter applies only when the year box is enabled and set. An enabled, chosen
            // month narrows the range to that month, and a chosen day narrows it to one day.
            if(this.cmblYear.Enabled==true && this.cmblYear.SelectedValue.ToString() !="0")
            {
                year=this.cmblYear.SelectedValue.ToString();
                if(this.cmblMonth.Enabled==true&& this.cmblMonth.SelectedValue.ToString() !="0")
                {
                    month= this.cmblMonth.SelectedValue.ToString();
                    if(this.cmblDay.Enabled==true&& this.cmblDay.SelectedValue.ToString() !="0")
                    {
                        day=this.cmblDay.SelectedValue.ToString();
                        // With a day chosen, the begin and end dates are the same, so the range
                        // covers exactly that day.
                        timeBegin=year+"-"+month+"-"+day;
                        timeEnd=year+"-"+month+"-"+day;
                    }
                    else
                    {
                        // For year Y and month "3", timeBegin is "Y-3-01"; month is then padded to
                        // "03", so timeEnd is "Y-03-" plus whatever monthDayNum returns for
                        // "Y0301".
                        timeBegin=year+"-"+month+"-"+"01";
                        if(Convert.ToInt32(month)<10)month="0"+month;
                        timeEnd=year+"-"+month+"-"+NewDateClass.monthDayNum(year+month+"01").ToString();
                    }
                }
                else
                {
                    // With only a year chosen, the range runs from January 1 to December 31 of
                    // that year.
                    timeBegin=year+"-"+"01"+"-"+"01";
                    timeEnd=year+"-"+"12"+"-"+"31";
                }
                // Access DATEDIFF('D', a, b) counts days from a to b, so the two tests keep
                // records whose DATEANDTIME day lies between timeBegin and timeEnd, both ends
                // included.
                search=search+" AND DATEDIFF('D',DATEANDTIME,#"+timeBegin+"#)<= 0" + " AND DATEDIFF('D',DATEANDTIME,#"+timeEnd+"#) >= 0 ";

            }
            return search;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Convert.ToString turns null into an empty string, and each single quote is doubled,
            // so "a'b" becomes "a''b" inside the quoted SQL literal.
            return Convert.ToString(value).Replace("'","''");
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
		private void InitializeComponent()
		{
            this.grpAdd = new System.Windows.Forms.GroupBox();
            this.txReason = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmblState = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbCoin = new System.Windows.Forms.Label();
            this.btAdd = new System.Windows.Forms.Button();
            this.cmblClass = new System.Windows.Forms.ComboBox();
            this.txPersonnel = new System.Windows.Forms.TextBox();
            this.rdbOut = new System.Windows.Forms.RadioButton();
            this.rdbIn = new System.Windows.Forms.RadioButton();
            this.txNum = new System.Windows.Forms.TextBox();
            this.grpConfig = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rdAll = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rdFindIn = new System.Windows.Forms.RadioButton();
            this.rdFindOut = new System.Windows.Forms.RadioButton();
            this.cmblFindClass = new System.Windows.Forms.ComboBox();
            this.cmblDay = new System.Windows.Forms.ComboBox();
            this.cmblMonth = new System.Windows.Forms.ComboBox();
            this.cmblYear = new System.Windows.Forms.ComboBox();
            this.btExcel = new System.Windows.Forms.Button();
            this.btFindOk = new System.Windows.Forms.Button();
            this.dgdCoinView = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btConfigClass = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btClass = new System.Windows.Forms.Button();
            this.txClass = new System.Windows.Forms.TextBox();
            this.grpAdd.SuspendLayout();
            this.grpConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdCoinView)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAdd
            // 
            this.grpAdd.Controls.Add(this.txReason);
            this.grpAdd.Controls.Add(this.label5);
            this.grpAdd.Controls.Add(this.label4);
            this.grpAdd.Controls.Add(this.cmblState);
            this.grpAdd.Controls.Add(this.label2);
            this.grpAdd.Controls.Add(this.label1);
            this.grpAdd.Controls.Add(this.lbCoin);
            this.grpAdd.Controls.Add(this.btAdd);
            this.grpAdd.Controls.Add(this.cmblClass);
            this.grpAdd.Controls.Add(this.txPersonnel);
            this.grpAdd.Controls.Add(this.rdbOut);
            this.grpAdd.Controls.Add(this.rdbIn);
            this.grpAdd.Controls.Add(this.txNum);
            this.grpAdd.Location = new System.Drawing.Point(5, 12);
            this.grpAdd.Name = "grpAdd";
            this.grpAdd.Size = new System.Drawing.Size(197, 329);
            this.grpAdd.TabIndex = 0;
            this.grpAdd.TabStop = false;
            this.grpAdd.Text = "记录增加";
            // 
            // txReason
            // 
            this.txReason.Location = new System.Drawing.Point(74, 207);
            this.txReason.Multiline = true;
            this.txReason.Name = "txReason";
            this.txReason.Size = new System.Drawing.Size(111, 87);
            this.txReason.TabIndex = 14;
            this.txReason.Text = "......";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 210);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "备  注";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 138);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "状  态";
            // 
            // cmblState
            // 
            this.cmblState.FormattingEnabled = true;
            this.cmblState.Location = new System.Drawing.Point(74, 131);
            this.cmblState.Name = "cmblState";
            this.cmblState.Size = new System.Drawing.Size(111, 20);
            this.cmblState.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "操作人";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "类  别";
            // 
            // lbCoin
            // 
            this.lbCoin.AutoSize = true;
            this.lbCoin.Location = new System.Drawing.Point(17, 63);
            this.lbCoin.Name = "lbCoin";
            this.lbCoin.Size = new System.Drawing.Size(47, 12);
            this.lbCoin.TabIndex = 8;
            this.lbCoin.Text = "金额 ￥";
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(19, 300);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(166, 23);
            this.btAdd.TabIndex = 7;
            this.btAdd.Text = "添   加";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // cmblClass
            // 
            this.cmblClass.FormattingEnabled = true;
            this.cmblClass.Location = new System.Drawing.Point(74, 94);
            this.cmblClass.Name = "cmblClass";
            this.cmblClass.Size = new System.Drawing.Size(111, 20);
            this.cmblClass.TabIndex = 5;
            // 
            // txPersonnel
            // 
            this.txPersonnel.Location = new System.Drawing.Point(74, 169);
            this.txPersonnel.Name = "txPersonnel";
            this.txPersonnel.Size = new System.Drawing.Size(111, 21);
            this.txPersonnel.TabIndex = 4;
            this.txPersonnel.Text = "管理员";
            // 
            // rdbOut
            // 
            this.rdbOut.AutoSize = true;
            this.rdbOut.Location = new System.Drawing.Point(126, 30);
            this.rdbOut.Name = "rdbOut";
            this.rdbOut.Size = new System.Drawing.Size(59, 16);
            this.rdbOut.TabIndex = 3;
            this.rdbOut.TabStop = true;
            this.rdbOut.Text = "支  出";
            this.rdbOut.UseVisualStyleBackColor = true;
            // 
            // rdbIn
            // 
            this.rdbIn.AutoSize = true;
            this.rdbIn.Checked = true;
            this.rdbIn.Location = new System.Drawing.Point(20, 30);
            this.rdbIn.Name = "rdbIn";
            this.rdbIn.Size = new System.Drawing.Size(59, 16);
            this.rdbIn.TabIndex = 2;
            this.rdbIn.TabStop = true;
            this.rdbIn.Text = "划  入";
            this.rdbIn.UseVisualStyleBackColor = true;
            // 
            // txNum
            // 
            this.txNum.Location = new System.Drawing.Point(74, 60);
            this.txNum.Name = "txNum";
            this.txNum.Size = new System.Drawing.Size(111, 21);
            this.txNum.TabIndex = 0;
            this.txNum.Text = "0.00";
            // 
            // grpConfig
            // 
            this.grpConfig.Controls.Add(this.label7);
            this.grpConfig.Controls.Add(this.rdAll);
            this.grpConfig.Controls.Add(this.label10);
            this.grpConfig.Controls.Add(this.label6);
            this.grpConfig.Controls.Add(this.rdFindIn);
            this.grpConfig.Controls.Add(this.rdFindOut);
            this.grpConfig.Controls.Add(this.cmblFindClass);
            this.grpConfig.Controls.Add(this.cmblDay);
            this.grpConfig.Controls.Add(this.cmblMonth);
            this.grpConfig.Controls.Add(this.cmblYear);
            this.grpConfig.Controls.Add(this.btExcel);
            this.grpConfig.Controls.Add(this.btFindOk);
            this.grpConfig.Controls.Add(this.dgdCoinView);
            this.grpConfig.Location = new System.Drawing.Point(208, 12);
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.Size = new System.Drawing.Size(635, 449);
            this.grpConfig.TabIndex = 1;
            this.grpConfig.TabStop = false;
            this.grpConfig.Text = "历史记录";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(78, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "日期";
            // 
            // rdAll
            // 
            this.rdAll.AutoSize = true;
            this.rdAll.Location = new System.Drawing.Point(578, 22);
            this.rdAll.Name = "rdAll";
            this.rdAll.Size = new System.Drawing.Size(47, 16);
            this.rdAll.TabIndex = 18;
            this.rdAll.TabStop = true;
            this.rdAll.Text = "全部";
            this.rdAll.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(331, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 17;
            this.label10.Text = "类别";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "查询条件";
            // 
            // rdFindIn
            // 
            this.rdFindIn.AutoSize = true;
            this.rdFindIn.Location = new System.Drawing.Point(533, 22);
            this.rdFindIn.Name = "rdFindIn";
            this.rdFindIn.Size = new System.Drawing.Size(47, 16);
            this.rdFindIn.TabIndex = 11;
            this.rdFindIn.TabStop = true;
            this.rdFindIn.Text = "划入";
            this.rdFindIn.UseVisualStyleBackColor = true;
            // 
            // rdFindOut
            // 
            this.rdFindOut.AutoSize = true;
            this.rdFindOut.Location = new System.Drawing.Point(485, 22);
            this.rdFindOut.Name = "rdFindOut";
            this.rdFindOut.Size = new System.Drawing.Size(47, 16);
            this.rdFindOut.TabIndex = 10;
            this.rdFindOut.TabStop = true;
            this.rdFindOut.Text = "支出";
            this.rdFindOut.UseVisualStyleBackColor = true;
            // 
            // cmblFindClass
            // 
            this.cmblFindClass.FormattingEnabled = true;
            this.cmblFindClass.Location = new System.Drawing.Point(363, 19);
            this.cmblFindClass.Name = "cmblFindClass";
            this.cmblFindClass.Size = new System.Drawing.Size(111, 20);
            this.cmblFindClass.TabIndex = 9;
            // 
            // cmblDay
            // 
            this.cmblDay.Enabled = false;
            this.cmblDay.FormattingEnabled = true;
            this.cmblDay.Location = new System.Drawing.Point(254, 20);
            this.cmblDay.Name = "cmblDay";
            this.cmblDay.Size = new System.Drawing.Size(62, 20);
            this.cmblDay.TabIndex = 8;
            // 
            // cmblMonth
            // 
            this.cmblMonth.Enabled = false;
            this.cmblMonth.FormattingEnabled = true;
            this.cmblMonth.Location = new System.Drawing.Point(184, 20);
            this.cmblMonth.Name = "cmblMonth";
            this.cmblMonth.Size = new System.Drawing.Size(68, 20);
            this.cmblMonth.TabIndex = 7;
            this.cmblMonth.SelectedValueChanged += new System.EventHandler(this.cmblMonth_SelectedValueChanged);
            // 
            // cmblYear
            // 
            this.cmblYear.FormattingEnabled = true;
            this.cmblYear.Location = new System.Drawing.Point(113, 20);
            this.cmblYear.Name = "cmblYear";
            this.cmblYear.Size = new System.Drawing.Size(65, 20);
            this.cmblYear.TabIndex = 6;
            this.cmblYear.SelectedValueChanged += new System.EventHandler(this.cmblYear_SelectedValueChanged);
            // 
            // btExcel
            // 
            this.btExcel.Font = new System.Drawing.Font("SimSun", 10F);
            this.btExcel.Location = new System.Drawing.Point(6, 244);
            this.btExcel.Name = "btExcel";
            this.btExcel.Size = new System.Drawing.Size(67, 199);
            this.btExcel.TabIndex = 2;
            this.btExcel.Text = "导出EXCEL";
            this.btExcel.UseVisualStyleBackColor = true;
            this.btExcel.Click += new System.EventHandler(this.btExcel_Click);
            // 
            // btFindOk
            // 
            this.btFindOk.Font = new System.Drawing.Font("SimSun", 10F);
            this.btFindOk.ForeColor = System.Drawing.Color.Black;
            this.btFindOk.Location = new System.Drawing.Point(6, 47);
            this.btFindOk.Name = "btFindOk";
            this.btFindOk.Size = new System.Drawing.Size(67, 191);
            this.btFindOk.TabIndex = 1;
            this.btFindOk.Text = "查询";
            this.btFindOk.UseVisualStyleBackColor = true;
            this.btFindOk.Click += new System.EventHandler(this.btFindOk_Click);
            // 
            // dgdCoinView
            // 
            this.dgdCoinView.AllowUserToAddRows = false;
            this.dgdCoinView.AllowUserToOrderColumns = true;
            this.dgdCoinView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdCoinView.Location = new System.Drawing.Point(79, 47);
            this.dgdCoinView.Name = "dgdCoinView";
            this.dgdCoinView.RowHeadersVisible = false;
            this.dgdCoinView.RowTemplate.Height = 23;
            this.dgdCoinView.Size = new System.Drawing.Size(550, 396);
            this.dgdCoinView.TabIndex = 0;
            this.dgdCoinView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdCoinView_CellValueChanged);
            this.dgdCoinView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgdCoinView_DataError);
            this.dgdCoinView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdCoinView_CellContentClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btConfigClass);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btClass);
            this.groupBox1.Controls.Add(this.txClass);
            this.groupBox1.Location = new System.Drawing.Point(5, 371);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(197, 90);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "支出/划入类别";
            // 
            // btConfigClass
            // 
            this.btConfigClass.Location = new System.Drawing.Point(19, 58);
            this.btConfigClass.Name = "btConfigClass";
            this.btConfigClass.Size = new System.Drawing.Size(77, 23);
            this.btConfigClass.TabIndex = 11;
            this.btConfigClass.Text = "管理类别";
            this.btConfigClass.UseVisualStyleBackColor = true;
            this.btConfigClass.Click += new System.EventHandler(this.btConfigClass_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "类  别";
            // 
            // btClass
            // 
            this.btClass.Location = new System.Drawing.Point(112, 58);
            this.btClass.Name = "btClass";
            this.btClass.Size = new System.Drawing.Size(77, 23);
            this.btClass.TabIndex = 7;
            this.btClass.Text = "添   加";
            this.btClass.UseVisualStyleBackColor = true;
            this.btClass.Click += new System.EventHandler(this.btClass_Click);
            // 
            // txClass
            // 
            this.txClass.Location = new System.Drawing.Point(72, 31);
            this.txClass.Name = "txClass";
            this.txClass.Size = new System.Drawing.Size(111, 21);
            this.txClass.TabIndex = 4;
            // 
            // coin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 473);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpConfig);
            this.Controls.Add(this.grpAdd);
            this.Name = "coin";
            this.Text = "资金管理";
            this.Load += new System.EventHandler(this.coin_Load);
            this.grpAdd.ResumeLayout(false);
            this.grpAdd.PerformLayout();
            this.grpConfig.ResumeLayout(false);
            this.grpConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdCoinView)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
