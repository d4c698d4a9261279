/*
 * Adds ChosenFileName to the message box arguments, for use with a save-file dialog.
 */
namespace JalviLia.Business.Base.CustomEventArgs
{
    public class SaveFileDialogEventArgs : MessageBoxEventArgs
    {
        public string ChosenFileName { get; set; }
    }
}
