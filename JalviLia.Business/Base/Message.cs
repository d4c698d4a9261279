using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Security;
using JalviLia.Business.System;

namespace JalviLia.Business.Base
{
    /// <summary>
    /// Base for system messages; each concrete subclass needs a public parameterless constructor
    /// because GetAllMessages builds one of each by reflection.
    /// </summary>
    public abstract class Message
    {
        /// <summary>
        /// Globally unique identifier for this message.
        /// </summary>
        public abstract Guid MessageID { get; }
        /// <summary>
        /// detailed description, should be the local message string from the user schema.
        /// </summary>
        public abstract string Description { get; }
        /// <summary>
        /// Data binding for DefaultFromName.
        /// </summary>
        public abstract string DefaultFromName { get; }
        /// <summary>
        /// Data binding for Subject.
        /// </summary>
        public abstract string DefaultSubject { get; }
        /// <summary>
        /// Data binding for Message.
        /// </summary>
        public abstract string DefaultMessage { get; }
        /// <summary>
        /// The root of the tree browser to start at for data bindings, should be a builder object type.
        /// </summary>
        public abstract Type TreeBrowseRoot { get; }

        /// <summary>
        /// Send this message to all recipients.
        /// </summary>
        /// <param name="model"></param>
        public void SendMessageToAll(DataObject model)
        {
            // Matches stored user messages by this message's ID written in "D" format, so the
            // stored value must use the same hyphenated form.
            var query = new JalviLia.Business.Base.SearchQuery.Query
                        {
                            FieldName = nameof(Message.MessageID),
                            QueryType = JalviLia.Business.Base.SearchQuery.Query.QueryTypes.Equal,
                            Value = MessageID.ToString("D")
                        };

            var messages = DataObject.GetManyByQuery<UserMessage>(query);

            // Each user message is sent with its own subject and body templates, filled in from
            // the same model.
            foreach (var message in messages)
            {
                PerformSend(message.FromName, message.User.Member.Email, Binding.GetString(message.Subject, model, Binding.EnumOptions.ShowIndex), 
                    Binding.GetString(message.Message, model, Binding.EnumOptions.ShowIndex));
            }

            return;
        }

        /// <summary>
        /// Sends this message to one specific recipient.
        /// </summary>
        /// <param name="recipientUserID">ID of user to send to, mus be non-null.</param>
        /// <param name="model">Actual object used to fill in data bindings.</param>
        public void SendMessageToOne(long? recipientUserID, DataObject model)
        {
            // Both conditions must hold, so at most the one user's copy of this message is picked.
            var query = new JalviLia.Business.Base.SearchQuery.SearchGroup
                        {
                            SearchGroupType = JalviLia.Business.Base.SearchQuery.SearchGroup.SearchGroupTypes.And,
                            Queries = new List<ISearchQuery>()
                            {
                                new JalviLia.Business.Base.SearchQuery.Query
                                {
                                    FieldName = nameof(UserMessage.UserID),
                                    QueryType = JalviLia.Business.Base.SearchQuery.Query.QueryTypes.Equal,
                                    Value = recipientUserID
                                },
                                new JalviLia.Business.Base.SearchQuery.Query
                                {
                                    FieldName = nameof(Message.MessageID),
                                    QueryType = JalviLia.Business.Base.SearchQuery.Query.QueryTypes.Equal,
                                    Value = MessageID.ToString("D")
                                }
                            }
                        };

            var message = DataObject.GetByQuery<UserMessage>(query);

            // When the user has no stored copy of this message, nothing is queued and no error is
            // raised.
            if (message != null)
                PerformSend(message.FromName, message.User.Member.Email, Binding.GetString(message.Subject, model, Binding.EnumOptions.ShowIndex),
                    Binding.GetString(message.Message, model, Binding.EnumOptions.ShowIndex));

            return;
        }

        /// <summary>
        /// Scans every loaded assembly for subclasses of Message and yields one new instance of
        /// each concrete one; one without a parameterless constructor makes Activator throw.
        /// </summary>
        public static IEnumerable<Message> GetAllMessages()
        {
            var messageType = typeof(Message);

            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (var type in assembly.GetTypes().Where(t => messageType.IsAssignableFrom(t) && t != messageType && !t.IsAbstract))
                {
                    yield return (Message)Activator.CreateInstance(type);
                }
            }

            yield break;
        }

        /// <summary>
        /// Only queues the e-mail with status Queued; sending happens elsewhere. fromName is not
        /// stored on the queue entry.
        /// </summary>
        private void PerformSend(string fromName, string email, string subject, string message)
        {
            var queue = new EmailQueue();
            queue.Status = EmailQueue.Statuses.Queued;
            queue.To = email;
            queue.Subject = subject;
            queue.Message = message;

            queue.PerformSave(new Dictionary<string, string>());
        }
    }
}
