/*
 * Carries what a message box needs (title, message, button set and display style), plus a
 * MessageBoxResult property that holds the user's answer.
 */
using System;

namespace JalviLia.Business.Base.CustomEventArgs
{
    public class MessageBoxEventArgs : EventArgs
    {
        public string Title { get; set; }
        public string Message { get; set; }

        public enum MessageBoxButtonTypes
        {
            OK = 0,
            YesNo,
        }

        public enum MessageBoxDisplayTypes
        {
            Warning = 0,
            Error,
        }

        public MessageBoxButtonTypes MessageBoxButtonType { get; set; }
        public MessageBoxDisplayTypes MessageBoxDisplayType { get; set; }

        public enum MessageBoxResults
        {
            NoResponse = 0,
            Yes,
            No,
            OK,
            Cancel
        }

        /// <summary>
        /// Until something assigns it, the result is NoResponse, which is the enum's zero value.
        /// </summary>
        public MessageBoxResults MessageBoxResult { get; set; }
    }
}
