using System;
using System.Collections.Generic;
using JalviLia.Business.Base;
using JalviLia.Business.Base.CustomEventArgs;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.Operation.ListSet.MenuAction
{
    /// <summary>
    /// Opens an on call or call for service in the operation entry screen, which has no DataForm.
    /// </summary>
    public class OpenOperationEntry : MenuHandler
    {
        public override PerformResult Perform(Type DataObjectType, long PrimaryKey)
        {
            Communicator.InvokeOpenScreen(this, new OpenScreenEventArgs
            {
                ScreenType = OpenScreenEventArgs.ScreenTypes.Static,
                ScreenName = "frmOperationEntry",
                Data = new Dictionary<string, object> { { "primarykey", PrimaryKey } }
            });
            return PerformResult.Nothing;
        }
    }
}
