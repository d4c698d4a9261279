/*
 * Base for list screens; OpenListForm sets its Schema, Object and ListName before showing it.
 */
using JalviLia.Base.Cache;
using JalviLia.Business.Base;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalviLia.JalviLia.Base.Forms
{
    [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<ListForm, BaseForm>))]
    public abstract class ListForm : BaseForm
    {
        public abstract string Schema { get; set; }
        public abstract string Object { get; set; }
        public abstract string ListName { get; set; }
    }
}
