using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;

namespace JalviLia.Business.System
{
    // Inside JalviLia.Business.System a written "System.X" would bind to this namespace, so
    // this file only uses names brought in by the using directives above.

    /// <summary>
    /// An e-mail waiting to be sent. Message.PerformSend queues these with status Queued; sending
    /// happens elsewhere.
    /// </summary>
    public class EmailQueue : DataObject
    {
        public EmailQueue() { }

        /// <summary>
        /// Stored as its number.
        /// </summary>
        public enum Statuses
        {
            Queued = 0,
            Sent = 1,
            Failed = 2
        }

        #region Fields
        private Nullable<long> _emailQueueID = null;
        public Nullable<long> EmailQueueID
        {
            get
            {
                CheckGet("EmailQueueID");
                return _emailQueueID;
            }
            set
            {
                CheckSet("EmailQueueID");
                _emailQueueID = value;
            }
        }

        private Statuses _status = Statuses.Queued;
        public Statuses Status
        {
            get
            {
                CheckGet("Status");
                return _status;
            }
            set
            {
                CheckSet("Status");
                _status = value;
            }
        }

        /// <summary>
        /// The recipient's e-mail address.
        /// </summary>
        private string _to = null;
        public string To
        {
            get
            {
                CheckGet("To");
                return _to;
            }
            set
            {
                CheckSet("To");
                _to = value;
            }
        }

        private string _subject = null;
        public string Subject
        {
            get
            {
                CheckGet("Subject");
                return _subject;
            }
            set
            {
                CheckSet("Subject");
                _subject = value;
            }
        }

        /// <summary>
        /// The message body.
        /// </summary>
        private string _message = null;
        public string Message
        {
            get
            {
                CheckGet("Message");
                return _message;
            }
            set
            {
                CheckSet("Message");
                _message = value;
            }
        }

        #endregion
    }
}
