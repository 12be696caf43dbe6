/*
 * Routes exception logging through a console logger and shows each way the handler writes entries.
 * Main installs the logger first, then throws and catches two FXM exception types, logs a system
 * exception with an inner cause, and logs an unexpected event by location and message.
 */
using MELSALIO.FXM.Exceptions;
using MELSALIO.FXM.Interop.Interfaces;
using System;
using System.IO;

namespace MELSALIO.FXM.Example
{
    /// <summary>
    /// Writes each log entry to the console on one line.
    /// </summary>
    public class ConsoleLogger : ILogger
    {
        public void LogMessage(LoggerLevel level, string location, string details, string message, params object[] args)
        {
            // Keeps only the first line of the details; Trim also drops a trailing carriage return
            // left by splitting a \r\n line break.
            string firstLine = details.Split('\n')[0].Trim();
            Console.WriteLine($"{level} | {location} | {message} | {firstLine} | {string.Join(", ", args)}");
        }
    }

    /// <summary>
    /// Hands a logger to the exception handler and logs each kind of exception.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Must come first: with no logger set, the handler's calls write nothing.
            FxmExceptionHandler.Logger = new ConsoleLogger();
            try
            {
                throw new FxmChecksumException("Checksum mismatch", "Block 3: expected 0x1A2B, read 0x1A2C");
            }
            catch (FxmException ex)
            {
                FxmExceptionHandler.LogException(ex);
            }
            try
            {
                throw new FxmPrepareCommunicationFailureException("Cannot prepare communication", new IOException("Port COM3 is closed"));
            }
            catch (FxmException ex)
            {
                FxmExceptionHandler.LogException(ex);
            }
            FxmExceptionHandler.LogSystemException(new InvalidOperationException("Flash aborted", new TimeoutException("No answer in 500 ms")));
            FxmExceptionHandler.LogUnexpectedException("Flasher.Erase", "Erase reported an unknown state");
        }
    }
}
