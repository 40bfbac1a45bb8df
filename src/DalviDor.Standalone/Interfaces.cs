using System;

namespace DalviDor.Standalone
{
    /// <summary>
    /// Delegate defining the system logging method.
    /// </summary>
    public delegate void LogEntryHandler(TerminalStatus.LoggingLevels level, string message);

    /// <summary>
    /// Interface for logging entries to the terminal's log.  This can be extracted by terminal management or using
    /// back end device management.
    /// </summary>
    public interface IPaymentAppLogging
    {
        /// <summary>
        /// Occurs when a new log entry has been written.
        /// </summary>
        event LogEntryHandler NewLogEntry;

        /// <summary>
        /// Extracts all the stored log files.
        /// </summary>
        /// <param name="compressed">If <see langword="true"/> the log file will be compressed.</param>
        /// <param name="logfilePath">The file path for the extracted log file.</param>
        /// <returns>Returns <see langword="true"/> if log file was extracted successfully else returns <see langword="false"/>.</returns>
        bool ExtractLogFile(bool compressed, out string logfilePath);

        /// <summary>
        /// Sets the minimum logging level to log.
        /// </summary>
        /// <param name="level">The minimum level to log.</param>
        void SetMinimumLevel(TerminalStatus.LoggingLevels level);
        
        /// <summary>
        /// Writes the specified message to the log with the specified logging level.
        /// </summary>
        /// <param name="level">The logging level to use.</param>
        /// <param name="message">The message to write to the log.</param>
        void Write(TerminalStatus.LoggingLevels level, string message);
    }
}
