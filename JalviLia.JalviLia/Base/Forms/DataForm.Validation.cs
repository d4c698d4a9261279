using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using JalviLia.Base.Exceptions;

namespace JalviLia.JalviLia.Base.Forms
{
    public abstract partial class DataForm
    {
        /// <summary>
        /// Moves a data-field control's value through PreValidate into the DataObject. A value that
        /// does not convert or fails a rule shows its message on the control; a valid one clears it.
        /// A tag's "conversionexception" entry set to ConversionExceptionBehaviors.ClearValue
        /// empties the control instead of showing a conversion error.
        /// </summary>
        private void ValidateControlValue(object sender, CancelEventArgs e)
        {
            var control = sender as Control;
            var tag = control?.Tag as Dictionary<string, string>;

            if (tag == null || !tag.ContainsKey("datafield") || _do == null)
            {
                return;
            }

            string dataField = tag["datafield"];
            object guessedValue;

            if (control is RadioButton)
            {
                // Radios sharing a data field are one value: the checked one, Yes/No as a bool.
                var dataControl = GetDataFieldControls(Controls)[dataField];
                var radios = dataControl is MultiDataFieldContainer ? ((MultiDataFieldContainer)dataControl).DataControls : new List<Control> { dataControl };
                var checkedRadio = radios.OfType<RadioButton>().FirstOrDefault(rb => rb.Checked);

                if (checkedRadio == null)
                {
                    return;
                }

                guessedValue = checkedRadio.Text == "Yes" ? "True" : checkedRadio.Text == "No" ? "False" : checkedRadio.Text;
            }
            else if (control is CheckBox)
            {
                guessedValue = ((CheckBox)control).Checked.ToString();
            }
            else if (control is DateTimePicker)
            {
                var picked = ((DateTimePicker)control).Value;
                var propertyType = _do.GetType().GetProperty(dataField)?.PropertyType;

                guessedValue = propertyType == typeof(TimeSpan) || propertyType == typeof(TimeSpan?) ? picked.TimeOfDay.ToString() : picked.ToString();
            }
            else
            {
                guessedValue = control.Text;
            }

            try
            {
                _do.SetValue(dataField, PreValidate(dataField, guessedValue));
                SetError(control, null);
            }
            catch (ConversionException ex)
            {
                if (tag.ContainsKey("conversionexception") && tag["conversionexception"] == ConversionExceptionBehaviors.ClearValue)
                {
                    control.Text = string.Empty;
                    SetError(control, null);
                }
                else
                {
                    SetError(control, ex.Message);
                }
            }
            catch (ValidationFailedException ex)
            {
                SetError(control, ex.ErrorMessage.TrimEnd('\n'));
            }
        }
    }
}
