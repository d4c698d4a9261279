using JalviLia.Business.Customization.Cache;
using DataObject = JalviLia.Business.Base.DataObject;
using View = JalviLia.Business.Customization.View;

namespace JalviLia.JalviLia.ControlSets
{
    /// <summary>
    /// Changes the name and columns of a saved view; OK saves it over the old one.
    /// </summary>
    public class ListEditView : ListNewView
    {
        public ListEditView(ViewCache.CachedView view)
            : base(DataObject.GetByPrimaryKey<View>(view.ViewID.Value), DataObject.GetDataObjectType(view.Schema, view.Object))
        {
            this.Text = "Edit View";
        }
    }
}
