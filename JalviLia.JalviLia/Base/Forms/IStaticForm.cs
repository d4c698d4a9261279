namespace JalviLia.JalviLia.Base.Forms
{
    /// <summary>
    /// Marks a form that BaseForm.OpenStaticForm may open: a form not bound to one DataObject.
    /// </summary>
    public interface IStaticForm
    {
    }
}
