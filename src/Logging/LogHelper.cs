/*
 * Holds the three application-wide logs, each created on first access in the configured log folder
 * and then reused by every caller.
 */
using System.IO;

namespace GalleMex.Logging
{
    public static class LogHelper
    {
        private static Log _communicatorRetrievalLogger;

        private static readonly object CommunicatorLogLockObj = new object();

        private static Log _transferDeliveryLogger;

        private static readonly object TransferLogLockObj = new object();

        private static Log _errorLogger;

        private static readonly object ErrorLogLockObj = new object();

        public static Log CommunicatorLogger
        {
            get
            {
                // The lock stops two threads that read the property at the same time from each
                // creating its own Log for the same file.
                lock (CommunicatorLogLockObj)
                    if (_communicatorRetrievalLogger == null)
                    {
                        // Log turns this name into a dated file named yyyy.MM.dd-Communicator.log;
                        // with 0 as the minimum level, Add drops only entries whose level is below
                        // 0.
                        _communicatorRetrievalLogger = new Log(Path.Combine(GlobalSettings.GetLogPath(), "Communicator.log"), 0);
                    }

                return _communicatorRetrievalLogger;
            }
        }

        public static Log TransferLogger
        {
            get
            {
                lock (TransferLogLockObj)
                    if (_transferDeliveryLogger == null)
                    {
                        // Same lazy pattern as CommunicatorLogger, but each logger has its own
                        // lock, so the three never wait on each other.
                        _transferDeliveryLogger = new Log(Path.Combine(GlobalSettings.GetLogPath(), "TransferModal.log"), 0);
                    }

                return _transferDeliveryLogger;
            }
        }

        public static Log ErrorLogger
        {
            get
            {
                lock (ErrorLogLockObj)
                    if (_errorLogger == null)
                    {
                        _errorLogger = new Log(Path.Combine(GlobalSettings.GetLogPath(), "Error.log"), 0);
                    }

                return _errorLogger;
            }
        }
    }
}
