/*
 * Groups the controls bound to the same datafield so that DataForm can treat them as one field.
 * DataForm's field scan creates it with null text and does not add it to any control collection.
 * SetText checks the radio button that matches a value, and changing Enabled passes the new state
 * on to each grouped control.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using JalviLia.Base;
using JalviLia.Base.Attributes;

namespace JalviLia.JalviLia.Base.Forms
{
    public class MultiDataFieldContainer : Control
    {
        public MultiDataFieldContainer(string text) : base(text)
        {
            DataControls = new List<Control>();
        }
        public List<Control> DataControls { get; set; }

        /// <summary>
        /// Only RadioButtons react. A bool checks the button titled "Yes" for true or "No" for
        /// false; an enum matches its EnumCodeAttribute FullName or its CamelCaseToDisplay name; a
        /// string must equal the button text exactly. Other controls and value types are skipped.
        /// </summary>
        public void SetText(object Value)
        {
            foreach(var control in DataControls)
            {
                if(control is RadioButton)
                {
                    var radioControl = (RadioButton)control;
                    if(Value is bool)
                    {
                        var boolValue = (bool)Value;
                        if(radioControl.Text == "Yes" && boolValue == true)
                        {
                            radioControl.Checked = true;
                            break;
                        }
                        if(radioControl.Text == "No" && boolValue == false)
                        {
                            radioControl.Checked = true;
                            break;
                        }
                    }
                    else if(Value is Enum)
                    {
                        var enumValue = (Enum)Value;
                        EnumCodeAttribute enumCode = enumValue.GetType().GetRuntimeField(enumValue.ToString()).GetCustomAttribute<EnumCodeAttribute>();
                        if (enumCode == null)
                        {
                            if (radioControl.Text == enumValue.ToString().CamelCaseToDisplay())
                            {
                                radioControl.Checked = true;
                                break;
                            }
                        }
                        else
                        {
                            if (radioControl.Text == enumCode.FullName)
                            {
                                radioControl.Checked = true;
                            }
                        }
                    }
                    else if (Value is string)
                    {
                        var stringValue = (string)Value;
                        if (radioControl.Text == stringValue)
                        {
                            radioControl.Checked = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets Initialize's security pass disable a grouped field by disabling this container
        /// alone.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            foreach(var control in DataControls)
            {
                control.Enabled = Enabled;
            }
            base.OnEnabledChanged(e);
        }
    }
}
