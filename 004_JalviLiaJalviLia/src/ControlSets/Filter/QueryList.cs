using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalviLia.JalviLia.ControlSets.Filter
{
    /// <summary>
    /// Edits the values of a List query. A bare dialog until its job is written.
    /// </summary>
    public class QueryList : Form
    {
        public enum ListTypes
        {
            ComboBox,
            DatePicker,
            TextBox
        }

        public List<object> List { get; set; }
        public ListTypes ListType { get; set; }
        public Type IntendedType { get; set; }
    }
}
