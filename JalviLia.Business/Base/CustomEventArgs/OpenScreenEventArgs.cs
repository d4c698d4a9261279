/*
 * Describes a request to open a screen: what kind of screen it is, the data object type or screen
 * name, and a data dictionary handed to it.
 */
using System;
using System.Collections.Generic;

namespace JalviLia.Business.Base.CustomEventArgs
{
    public class OpenScreenEventArgs : global::System.EventArgs
    {
        public enum ScreenTypes { Data = 0, Static }

        public ScreenTypes ScreenType { get; set; }
        public Type DataObjectType { get; set; }
        public string ScreenName { get; set; }
        public Dictionary<string, object> Data { get; set; }
    }
}
