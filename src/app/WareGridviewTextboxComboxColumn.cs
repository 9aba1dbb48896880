/*
 * Grid column whose cell template is a new WareGridviewTextboxComboxCell.
 */
using System;



using System.Windows.Forms;



namespace meterial.app

{
    class WareGridviewTextboxComboxColumn : DataGridViewColumn

    {

        public WareGridviewTextboxComboxColumn()

            : base(new WareGridviewTextboxComboxCell())

        {        }



        public override DataGridViewCell CellTemplate

        {

            get

            { return base.CellTemplate; }

            set

            {

                // Null is accepted. Otherwise the template's type must be one that
                // WareGridviewTextboxComboxCell can be assigned to, such as that class or its base
                // types, or the setter throws.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(WareGridviewTextboxComboxCell)))

                {

                    throw new InvalidCastException("非正常列！");

                }

                base.CellTemplate = value;

            }

        }

    }

}
