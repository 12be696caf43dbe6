namespace MELSALIO.FXM.Interop.Interfaces
{
    /// <summary>
    /// Defines the levels of log entries.
    /// </summary>
    public enum LoggerLevel
    {
        /// <summary>
        /// An error entry.
        /// </summary>
        Error
    }
}
