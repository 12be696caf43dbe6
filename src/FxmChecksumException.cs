using MELSALIO.FXM.Interop.Interfaces;
using System;
using System.Runtime.Serialization;

namespace MELSALIO.FXM.Exceptions
{
    /// <summary>
    /// Defines the FxmChecksumException exception type.
    /// </summary>
    [Serializable()]
    public class FxmChecksumException : FxmException
    {
        /// <summary>
        /// Create an instance of FxmChecksumException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="details">The exception details.</param>
        public FxmChecksumException(string message, string details) :
            base(message, details)
        {
        }

        /// <summary>
        /// Create an instance of FxmChecksumException.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        public FxmChecksumException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
