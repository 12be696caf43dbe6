using MELSALIO.FXM.Interop.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELSALIO.FXM.Exceptions
{
    /// <summary>
    /// Defines the value that is available to all exception types of flash tools.
    /// </summary>
    [Serializable()]
    public class FxmException : Exception
    {
        /// <summary>
        /// Create a default instance of FxmException.
        /// </summary>
        public FxmException()
        {
            // Details is never left null by any constructor, so readers do not need a null check.
            Details = string.Empty;
        }

        /// <summary>
        /// Create an instance of FxmException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public FxmException(string message) : base(message)
        {
            Details = string.Empty;
        }

        /// <summary>
        /// Create an instance of FxmException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public FxmException(string message, Exception innerException) : base(message, innerException)
        {
            Details = string.Empty;
        }
        /// <summary>
        /// Create an instance of FxmException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="details">The exception details.</param>
        public FxmException(string message, string details) : base(message)
        {
            // A null details argument is stored as an empty string, which keeps Details non-null.
            Details = details ?? string.Empty;
        }

		/// <summary>
		/// Create an instance of FxmException.
		/// </summary>
		/// <param name="message">The exception message.</param>
		/// <param name="details">The exception details.</param>
		/// <param name="innerException">The inner exception.</param>
		public FxmException(string message, string details, Exception innerException) : base(message, innerException)
        {
            Details = details ?? string.Empty;
        }

        /// <summary>
        /// Create an instance of FxmException.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        public FxmException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            // This reads the value that GetObjectData stores under the same key, so the two key
            // strings must stay identical. A stream without the key makes GetValue throw.
            Details = (string)info.GetValue("Details", typeof(string));
        }

        /// <summary>
        /// Gets exception details.
        /// </summary>
        public string Details { get; private set; }             //!< Detailed description of the exception.

        /// <summary>
        /// Set object data.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The base data has to be written first so that the message, inner exception and stack
            // trace survive alongside Details.
            info.AddValue("Details", Details);
        }

        /// <summary>
        /// Write the exception content into the log.
        /// </summary>
        /// <param name="logger">Logger objet.</param>
        public virtual void WriteLog(ILogger logger)
        {
            // Virtual, so derived types can change what is written, but the handler still logs the
            // nested causes afterwards.
            if (logger == null)
                return;
            string source = Source ?? string.Empty;
            string details = StackTrace ?? string.Empty;
            string message = Message ?? string.Empty;
            // Unlike the handler's plain entries, this passes the Details text as an extra
            // argument to the logger.
            logger.LogMessage(LoggerLevel.Error, source, details, message, Details);
        }
    }
}
