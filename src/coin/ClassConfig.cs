/*
 * Edits the category list for one area chosen by the string passed in: coin, ware or department.
 * Load sets the window title from that string and fills the grid through
 * MeterialFunction.ClassGridviewLoad. Edits in column 1 go to EditFromXml and clicks in column 2
 * go to DelFromXml, each keyed by the row's id cell and the same classType. The row whose id reads
 * 共计 is a totals row and is shielded from both. After a delete, or a declined rename, the grid is
 * reloaded from ClassGridviewLoad again.
 */
using meterial.app;
using System;
using System.Windows.Forms;

namespace meterial.coin
{
    public partial class ClassConfig : Form
    {
        /// <summary>
        /// Area key passed to every MeterialFunction call in this form; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        protected string classType;
        public ClassConfig(string s)
        {
            this.classType = s;
            InitializeComponent();
        }
        public ClassConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any value other than the three keys leaves the title unchanged, but the grid is still
        /// loaded with that key.
        /// </summary>
        private void ClassConfig_Load(object sender, EventArgs e)
        {
            if(classType == "coin")
            {
                this.Text = "资金支出/划入类别管理";
            }
            if(classType == "ware")
            {
                this.Text = "物资进出类别管理";
            }
            if (classType == "department")
            {
                this.Text = "部门设置管理";
            }
            MeterialFunction.ClassGridviewLoad(this.gridviewClassConfig, this.classType);
        }


        private void gridviewClassConfig_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string classid;
                // Changes with a RowIndex of -1 are ignored before the id cell is read.
                if (e.RowIndex >= 0)
                    classid = this.gridviewClassConfig.Rows[e.RowIndex].Cells["id"].Value.ToString();
                else
                    return;
                //统计行处理
                if (classid == "共计")
                {
                    MessageBox.Show("注意：统计行无法编辑，属无效操作！");
                    return;
                }
                // Only column 1, the name, is saved; declining the prompt reloads the grid to put
                // the old name back.
                if (e.ColumnIndex == 1)
                {
                    if (MessageBox.Show("确定要修改该类别名称？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        // EditFromXml takes the row id, the area key and the new cell text; there
                        // is no reload on success, since the cell already shows the new name.
                        if (MeterialFunction.EditFromXml(classid, classType, this.gridviewClassConfig.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                        {
                            MessageBox.Show("修改成功！");
                        }
                    }
                    else //加载初始化
                    {
                        MeterialFunction.ClassGridviewLoad(this.gridviewClassConfig, this.classType);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void gridviewClassConfig_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string classid;
                if (e.RowIndex >= 0)
                    classid = this.gridviewClassConfig.Rows[e.RowIndex].Cells["id"].Value.ToString();
                else
                    return;

                //统计行处理
                if (classid == "共计" && e.ColumnIndex == 2)
                {
                    MessageBox.Show("注意：统计行无法删除！");
                    return;
                }


                // Column 2 acts as the delete cell; clicks in any other column do nothing.
                if (e.ColumnIndex == 2)//remove
                {
                    if (MessageBox.Show("确定要删除该行记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                    {
                        // The grid is refreshed only when DelFromXml reports success, so a failed
                        // delete leaves the row in view.
                        if (MeterialFunction.DelFromXml(classid, classType))
                        {
                            MeterialFunction.ClassGridviewLoad(this.gridviewClassConfig, this.classType);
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
        /// Sets OK on every close, so ShowDialog returns OK however the window is dismissed.
        /// </summary>
        private void ClassConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
