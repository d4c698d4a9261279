/*
 * A menu action that asks the user to confirm a delete through a Yes/No warning box, then loads
 * the record by type and primary key and deletes it.
 */
using System;
using JalviLia.Business.Base.CustomEventArgs;

namespace JalviLia.Business.Base.ListInfo
{
    public class DeleteMenuHandler : MenuHandler
    {
        public override PerformResult Perform(Type DataObjectType, long PrimaryKey)
        {
            var eventArgs = new MessageBoxEventArgs
            {
                Title = "Warning",
                Message = string.Format("Are you sure you want to delete this {0}?", DataObjectType.Name),
                MessageBoxButtonType = MessageBoxEventArgs.MessageBoxButtonTypes.YesNo,
                MessageBoxDisplayType = MessageBoxEventArgs.MessageBoxDisplayTypes.Warning
            };

            // The dialog handler must set MessageBoxResult on this same args object before it
            // returns, because the result is read straight after the call.
            Communicator.InvokeMessageBoxDialog(this, eventArgs);

            if (eventArgs.MessageBoxResult == MessageBoxEventArgs.MessageBoxResults.Yes)
            {
                var dataObject = DataObject.GetByPrimaryKey(DataObjectType, PrimaryKey);
                dataObject.Delete();
                // Refresh tells the caller that the list changed; Nothing means the user declined.
                return PerformResult.Refresh;
            }
            else
                return PerformResult.Nothing;
        }
    }
}
