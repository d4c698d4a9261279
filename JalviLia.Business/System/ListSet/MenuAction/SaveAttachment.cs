using System;
using JalviLia.Business.Base;
using JalviLia.Business.Base.CustomEventArgs;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.System.ListSet.MenuAction
{
    /// <summary>
    /// Asks the front end for a file name and has it write the attachment's bytes there. The bytes
    /// are read from the database only here, on the first get of Data.
    /// </summary>
    public class SaveAttachment : MenuHandler
    {
        public override PerformResult Perform(Type DataObjectType, long PrimaryKey)
        {
            var attachment = DataObject.GetByPrimaryKey<Attachment>(PrimaryKey);
            var dialog = new SaveFileDialogEventArgs { Title = $"Save {attachment.FileName}" };
            Communicator.InvokeSaveFileDialog(this, dialog);

            // Without an answering handler, or on Cancel, nothing is written.
            if (dialog.MessageBoxResult == MessageBoxEventArgs.MessageBoxResults.OK)
            {
                Communicator.InvokeWriteFile(this, new WriteFileEventArgs { File = dialog.ChosenFileName, Data = attachment.Data });
            }
            return PerformResult.Nothing;
        }
    }
}
