/*
 * Handles a deny choice on an approval task by opening the static frmIncidentReportDenyReason
 * screen, passing the task's incident report ID under incidentreportid. PrimaryKey is read as an
 * IncidentReportApprovalTask key whatever DataObjectType says.
 */
using System;
using System.Collections.Generic;
using JalviLia.Business.Base;
using JalviLia.Business.Base.CustomEventArgs;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Data;

namespace JalviLia.Business.IR.ListSet.MenuAction
{
    public class DenyIncidentReport : MenuHandler
    {
        public override PerformResult Perform(Type DataObjectType, long PrimaryKey)
        {
            using (var trans = new Transaction())
            {
                var task = DataObject.GetByPrimaryKey<IncidentReportApprovalTask>(PrimaryKey);

                Communicator.InvokeOpenScreen(this,new OpenScreenEventArgs
                {
                    Data = new Dictionary<string, object>
                    {
                        { "incidentreportid", task.IncidentReportID },
                    },
                    ScreenType = OpenScreenEventArgs.ScreenTypes.Static,
                    ScreenName = "frmIncidentReportDenyReason"
                });
            }

            // The handler itself saves and deletes nothing, and returns Nothing rather than
            // Refresh.
            return MenuHandler.PerformResult.Nothing;
        }
    }
}
