using System;
using System.Collections.Generic;

namespace JalviLia.JalviLia.CustomEventArgs
{
    /// <summary>
    /// The assemblies for which the update server holds a newer version.
    /// </summary>
    public class UpdateEventArgs : EventArgs
    {
        public List<UpdateEventArgsDetail> AssembliesToUpdate { get; set; }

        public class UpdateEventArgsDetail
        {
            public string AssemblyName { get; set; }
            public string AssemblyFileName { get; set; }
            public string OldVersion { get; set; }
            public string NewVersion { get; set; }
        }
    }
}
