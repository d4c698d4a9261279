/*
 * Opens the data screen of the incident report that an approval task points to, given that task's
 * primary key. It rejects any other object type with an ArgumentException and does nothing when
 * the task has no IncidentReportID. Every call that gets past the type check returns Nothing.
 */
using System;
using System.Collections.Generic;
using JalviLia.Business.Base;
using JalviLia.Business.Base.CustomEventArgs;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Operation;

namespace JalviLia.Business.IR.ListSet.MenuAction
{
    public class OpenIncidentReportFromApprovalTask : MenuHandler
    {
        public override PerformResult Perform(Type DataObjectType, long PrimaryKey)
        {
            if(DataObjectType != typeof(IncidentReportApprovalTask))
            {
                throw new ArgumentException("This menu handler can only be used with IncidentReportApprovalTask");
            }

            // The empty catch swallows any exception from the lookup or the open request, so the
            // handler still returns Nothing.
            try
            {
                var existing = DataObject.GetByPrimaryKey<IncidentReportApprovalTask>(PrimaryKey);

                if(existing.IncidentReportID != null)
                {
                    Communicator.InvokeOpenScreen(this,new OpenScreenEventArgs
                    {
                        ScreenType = OpenScreenEventArgs.ScreenTypes.Data,
                        DataObjectType = typeof(IncidentReport),
                        Data = new Dictionary<string, object>
                        {
                            { "primarykey", existing.IncidentReportID }
                        }
                    });
                }
            }
            catch { }

            return PerformResult.Nothing;
        }
    }
}
