using MELSALIO.FXM.Interop.Interfaces;
using System;

namespace MELSALIO.FXM.Exceptions
{
    /// <summary>
    /// Handles Fxm exceptions routing to the logging class.
    /// </summary>
    public static class FxmExceptionHandler
    {
        /// <summary>
        /// Gets or sets the logger to be used by exception handling logging.
        /// </summary>
        public static ILogger Logger { get; set; }                      //!< the logger of the exception handler.

        /// <summary>
        /// Provides logic to process a fine grained exception.
        /// </summary>
        /// <param name="ex">The required exception.</param>
        public static void LogException(FxmException ex)
        {
            // Nothing is written while no logger is assigned, so exceptions raised before setup
            // are dropped silently.
            if (Logger == null || ex == null)
                return;
            ex.WriteLog(Logger);
            // WriteLog covers only this exception; the nested causes are logged here so that every
            // level of the chain is recorded.
            LogInnerException(ex.InnerException);
        }

        /// <summary>
        /// Provides logic to process the Exception object.
        /// </summary>
        /// <param name="ex">The required exception.</param>
        public static void LogSystemException(Exception ex)
        {
            if (Logger == null || ex == null)
                return;
            // Source and StackTrace stay null until an exception has been thrown, so empty strings
            // are passed to the logger instead.
            string location = ex.Source ?? string.Empty;
            string details = ex.StackTrace ?? string.Empty;
            string message = ex.Message ?? string.Empty;
            Logger.LogMessage(LoggerLevel.Error, location, details, message);
            LogInnerException(ex.InnerException);
        }

        /// <summary>
        /// Provides logic to process an unexpected issue.
        /// </summary>
        /// <param name="location">The location name.</param>
        /// <param name="message">The exception message.</param>
        public static void LogUnexpectedException(string location, string message)
        {
            if (Logger == null)
                return;
            // A null argument is passed to the logger as an empty string; the details field is
            // always empty here.
            location = location ?? string.Empty;
            message = message ?? string.Empty;
            Logger.LogMessage(LoggerLevel.Error, location, string.Empty, message);
        }

        /// <summary>
        /// Provides logic to process an inner exception.
        /// </summary>
        /// <param name="innerException">The inner exception.</param>
        private static void LogInnerException(Exception innerException)
        {
            // The caller has already logged the outer exception, so this starts at its first
            // nested cause.
            if (Logger == null || innerException == null)
                return;
            Exception ex = innerException;
            // The loop walks the whole chain, outermost cause first, writing one log entry per
            // level. An exception wrapped twice gives two entries here.
            do
            {
                string location = ex.Source ?? string.Empty;
                string details = ex.StackTrace ?? string.Empty;
                string message = ex.Message ?? string.Empty;
                Logger.LogMessage(LoggerLevel.Error, location, details, message);
                ex = ex.InnerException;
            } while (ex != null);
        }
    }
}
