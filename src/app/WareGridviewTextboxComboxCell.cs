/*
 * Provides a grid text cell whose editor is a combo box, filling that combo box's list when
 * editing starts. The list depends on the column: columns 0 and 3 get lists from
 * MeterialFunction.ComltClassInit, columns 6 and 4 get fixed two-item string arrays, and any other
 * column keeps whatever DataSource the editing control already had. The cell's current value is
 * then shown in the control.
 */
using System;
using System.Windows.Forms;

namespace meterial.app
{
     class WareGridviewTextboxComboxCell : DataGridViewTextBoxCell
    {
        public WareGridviewTextboxComboxCell()
            : base()
        {
        }

        public override void InitializeEditingControl(int rowIndex, Object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // The combo editing control is fetched from the owning grid only after the base call
            // has prepared editing.
            DataGridViewComboBoxEditingControl ctl = MeterialFunction.ComboEditingControl(this.DataGridView);

            if (this.ColumnIndex == 0)
            {
                ctl.DataSource = MeterialFunction.ComltClassInit("s", "department");
            }

            if (this.ColumnIndex == 3)
            {
                ctl.DataSource = MeterialFunction.ComltClassInit("s", "ware");
            }

            if (this.ColumnIndex == 6)
            {
                string[] stateType ={ "库存", "转移" };
                ctl.DataSource = stateType;
            }

            if (this.ColumnIndex == 4)
            {
                string[] markType ={ "0", "1" };
                ctl.DataSource = markType;
            }
          
            // A Value that is not a string, such as DBNull, makes the cast throw, and the catch
            // then shows a single space.
            try
            {
                ctl.Text = (string)this.Value;
            }
            catch
            {
                ctl.Text = " ";
            }
        }

        /// <summary>
        /// This type makes the grid create a combo box rather than a text box when editing this
        /// text cell.
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewComboBoxEditingControl);
            }
        }
        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }
        public override object DefaultNewRowValue
        {
            get
            {
                return "";
            }
        }
    }
}
