/*
 * Defines exception types. Three of them keep their text in their own string property instead of
 * passing it to the base Exception.
 */
using System;

namespace JalviLia.Base.Exceptions
{
    public class AccessDeniedException : Exception
    {
        /// <summary>
        /// Only the parameterless constructor exists, so Message is always the base class's default
        /// text.
        /// </summary>
        public override string ToString()
        {
            return "Access is denied:\n\n" + Message;
        }
    }

    public class ConversionException : Exception
    {
        public ConversionException(string Message)
        {
            this.Message = Message;
        }

        /// <summary>
        /// This property hides Exception.Message. Code holding the object as an Exception reads the
        /// base default message instead.
        /// </summary>
        public string Message { get; set; }
    }

    public class DataObjectNotFoundException : Exception
    {
        public DataObjectNotFoundException(string Message)
        {
            this.Message = Message;
        }

        public string Message { get; set; }
    }

    public class ValidationFailedException : Exception
    {
        public ValidationFailedException(string ErrorMessage)
        {
            this.ErrorMessage = ErrorMessage;
        }

        /// <summary>
        /// Stored separately. Message, from the base class, still holds its default text.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
