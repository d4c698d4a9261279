/*
 * A menu handler that does nothing and returns Nothing, whatever type or key it receives.
 */
using System;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.IR.ListSet.MenuAction
{
    public class Dummy : MenuHandler
    {
        public override PerformResult Perform(Type DataObjectType, long PrimaryKey)
        {
            return PerformResult.Nothing;
        }
    }
}
