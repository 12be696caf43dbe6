using System;

namespace MELSALIO.FXM.Exceptions
{
    /// <summary>
    /// Defines the FxmPrepareCommunicationFailureException exception types.
    /// </summary>
    public class FxmPrepareCommunicationFailureException : FxmException
    {
        /// <summary>
        /// Create an instance of FxmPrepareCommunicationFailureException.
        /// </summary>
        public FxmPrepareCommunicationFailureException() :
            base()
        {
        }

        /// <summary>
        /// Create an instance of FxmPrepareCommunicationFailureException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public FxmPrepareCommunicationFailureException(string message) :
            base(message)
        {
        }

        /// <summary>
        /// Create an instance of FxmPrepareCommunicationFailureException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public FxmPrepareCommunicationFailureException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
