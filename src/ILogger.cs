namespace MELSALIO.FXM.Interop.Interfaces
{
    /// <summary>
    /// Defines the logger that flash tools write their entries to.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Write one entry into the log.
        /// </summary>
        /// <param name="level">The logger level.</param>
        /// <param name="location">The location name.</param>
        /// <param name="details">The entry details.</param>
        /// <param name="message">The entry message.</param>
        /// <param name="args">The extra arguments.</param>
        void LogMessage(LoggerLevel level, string location, string details, string message, params object[] args);
    }
}
