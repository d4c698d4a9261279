/*
 * Carries the form whose close BaseForm rebroadcasts through BaseFormClosed.
 */
using System;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia.Base.Forms.CustomEventArgs
{
    public class BaseFormClosedEventArgs : EventArgs
    {
        public BaseForm ClosedForm { get; set; }
    }
}
