/*
 * Grid cell that stores a string but is edited through a combo box. The box's item list depends on
 * the cell's column: a coin class list in column 3, fixed state names in column 4 and fixed in/out
 * names in column 0.
 */
using System;



using System.Windows.Forms;



namespace meterial.app

{
    class CoinGridviewTextboxComboxCell : DataGridViewTextBoxCell

    {

        public CoinGridviewTextboxComboxCell() : base()

        {        }



        public override void InitializeEditingControl(int rowIndex, Object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)

        {

            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // Items are set for each column below, and the cell's current value is then written as
            // the combo text.
            DataGridViewComboBoxEditingControl comboxControl = MeterialFunction.ComboEditingControl(DataGridView);

            if (this.ColumnIndex ==3)
            {
                comboxControl.DataSource = MeterialFunction.ComltClassInit("s", "coin");
            }
            if (this.ColumnIndex ==4)

            {

                string[] stateType = { "计划", "已执行" };

                comboxControl.DataSource = stateType;

            }

            if (this.ColumnIndex == 0)

            {

                string[] inoutType = { "支出", "划入" };

                comboxControl.DataSource = inoutType;

            }

            try

            {

                // A value that is not a string makes the cast throw, so the text falls back to a
                // single space.
                comboxControl.Text = (string)this.Value;

            }

            catch

            {

                comboxControl.Text = " ";

            }

        }



        public override Type EditType

        {

            // Tells the grid to host a combo box rather than a text box while the cell is edited.
            get { return typeof(DataGridViewComboBoxEditingControl); }

        }



        public override Type ValueType

        {

            get { return typeof(string); }

        }



        public override object DefaultNewRowValue

        {

            get { return ""; }

        }

    }

}
