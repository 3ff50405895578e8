using System;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GalleMex.Logging
{
    /// <summary>
    /// Holds timestamped lines in memory and appends them to a file whose name starts with the
    /// date.
    /// </summary>
    public class Log
    {
        public delegate void LogEntryAddedDelegate(string message, int debugLevel);

        private readonly string _baseFileName = "";
        private readonly object _bufferLock = new object();
        private readonly string _path = @"c:\SmarterMail\Logs";
        private readonly object _writeLockObj = new object();
        private string _filePath = @"c:\Logs\testLog.log";
        private DateTime _logDate = DateTime.Now;
        private string[] _buffer;
        private const int MaxBufferSize = 5000;
        /// <summary>
        /// Plain entries take 2 slots and exception entries take 4. Flushing at 4750 leaves 250
        /// slots for entries added between the check and the write.
        /// </summary>
        private const int AutoFlushLimit = 4750;
        private int _bufferPosition;
        private int _timeLastSecond = -1;
        private string _timeString = "";
        /// <summary>
        /// Entries whose importance is below this are dropped. LogHelper passes 0, so its logs keep
        /// every level.
        /// </summary>
        public int logLevel = (int)LogLevels.Exception;
        public static event LogEntryAddedDelegate LogEntryAdded;

        public Log(string fileName, LogLevels logLevel) : this(fileName, (int) logLevel)
        {
        }

        public Log(string fileName, int logLevel)
        {
            this.logLevel = logLevel;
            _path = Path.GetDirectoryName(fileName);
            _baseFileName = Path.GetFileName(fileName);
            // For example, "C:\Logs\Error.log" is written as "C:\Logs\yyyy.MM.dd-Error.log" with
            // today's date.
            _filePath = Path.Combine(_path, DateTime.Now.ToString("yyyy.MM.dd") + "-" + _baseFileName);
            _buffer = new string[MaxBufferSize];

            try
            {
                // A failure to create the folder is ignored here. Later writes then fail inside
                // FlushBuffer's empty catch.
                if (!Directory.Exists(Path.GetDirectoryName(_filePath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
            }
            catch
            {
            }
        }

        public void Add(string logStr, LogLevels importance = LogLevels.Normal)
        {
            if ((int) importance < logLevel)
                return;


            // We need here to request a FlushBuffer() because there is a case were this
            // limit continues to increase up to 5000. It is needed because of the following:
            // There are some cases where the Communicator logs a lot of lines a a second and 
            // and FlushBuffer is never being called until closure. This will increment
            // the memory ussage considerably and could cause memory overuse problems. 
            // So to avoid this the FlushBuffer method is called respecting the buffer size.
            if (_bufferPosition >= AutoFlushLimit)
                Flush();

            try
            {
                DateTime now = DateTime.Now;
                lock (_bufferLock)
                {
                    // Optimize time formatting
                    if (_timeLastSecond != (int) now.TimeOfDay.TotalSeconds)
                    {
                        // Keyed on whole seconds since midnight, e.g. 13:05:07.900 gives 47107, so
                        // the string is rebuilt once per second.
                        _timeLastSecond = (int) now.TimeOfDay.TotalSeconds;
                        _timeString = now.ToString("HH:mm:ss");
                    }

                    // Each entry is a time/message pair. FlushBuffer reads slots two at a time and
                    // relies on this layout.
                    int ind = _bufferPosition;
                    _buffer[ind] = _timeString;
                    _buffer[ind + 1] = logStr;
                    _bufferPosition += 2;
                }

                var threadName = Thread.CurrentThread.Name;
                if (string.IsNullOrEmpty(threadName))
                    threadName = "Main";

                var threadStr = $"({threadName}) {logStr}";

                // The event is static, so subscribers receive entries from every Log instance.
                if (LogEntryAdded != null)
                    LogEntryAdded($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {threadStr}", (int)importance);
            }
            catch
            {
            }
        }

        public void AddException(Exception ex, LogLevels importance = LogLevels.Exception)
        {
            if ((int) importance < logLevel)
                return;

            // We need here to request a FlushBuffer() because there is a case were this
            // limit continues to increase up to 5000. It is needed because of the following:
            // There are some cases where the Communicator logs a lot of lines a a second and 
            // and FlushBuffer is never being called until closure. This will increment
            // the memory ussage considerably and could cause memory overuse problems. 
            // So to avoid this the FlushBuffer method is called respecting the buffer size.
            if (_bufferPosition >= AutoFlushLimit)
                Flush();

            try
            {
                DateTime now = DateTime.Now;
                lock (_bufferLock)
                {
                    // Optimize time formatting
                    if (_timeLastSecond != (int) now.TimeOfDay.TotalSeconds)
                    {
                        _timeLastSecond = (int) now.TimeOfDay.TotalSeconds;
                        _timeString = now.ToString("HH:mm:ss");
                    }

                    int ind = _bufferPosition;
                    _buffer[ind] = _timeString;
                    // The exception is stored as two pairs, message then stack trace, and both
                    // carry the same time.
                    _buffer[ind + 1] = ex.Message;
                    _buffer[ind + 2] = _timeString;
                    _buffer[ind + 3] = ex.StackTrace;
                    _bufferPosition += 4;
                }

                var threadName = Thread.CurrentThread.Name;
                if (string.IsNullOrEmpty(threadName))
                    threadName = "Main";

                var threadStr = $"({threadName}) {ex.Message}";

                LogEntryAdded?.Invoke($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {threadStr}", (int)importance);
            }
            catch
            {
            }
        }

        public void Flush(string additionalMessage = null)
        {
            string[] flushBuffer = null;
            int flushBufferLen = 0;

            // If the buffer is empty, no file is opened and additionalMessage is not written.
            if (_bufferPosition == 0)
                return; // nothing to flush

            //---------------------------------------------------------------------
            // Copy buffer data to the temporary buffer 
            lock (_bufferLock)
            {
                // The filled array is handed off and replaced by an empty one, so new entries go
                // to a fresh buffer and the write works on a fixed snapshot.
                flushBuffer = _buffer;
                flushBufferLen = _bufferPosition;

                _bufferPosition = 0;
                _buffer = new string[MaxBufferSize];
            }

            FlushBuffer(flushBuffer, flushBufferLen, additionalMessage);
        }

        private void FlushBuffer(string[] flushBuffer, int flushBufferLen, string additionalMessage)
        {
            if (flushBuffer == null || flushBufferLen == 0)
                return; // nothing to flush

            // The path changes at the first flush after midnight. Lines buffered before midnight
            // therefore land in the new day's file.
            if (_logDate.Day != DateTime.Now.Day)
            {
                _logDate = DateTime.Now;
                _filePath = Path.Combine(_path, DateTime.Now.ToString("yyyy.MM.dd") + "-" + _baseFileName);
            }

            //---------------------------------------------------------------------
            // Write buffer to the file 
            lock (_bufferLock)
            {
                try
                {
                    // Opens the file in append mode and closes it again on every flush.
                    using (var streamWrite = new StreamWriter(_filePath, true))
                    {
                        if (!string.IsNullOrEmpty(additionalMessage))
                            streamWrite.WriteLine(additionalMessage);

                        char Space = ' ';
                        string NewLine = "\r\n";

                        for (int i = 0; i < flushBufferLen; i += 2)
                        {
                            /* Format: HH:mm:ss Message    */
                            streamWrite.Write(flushBuffer[i]); // Time
                            streamWrite.Write(Space);
                            streamWrite.Write(flushBuffer[i + 1]); // Message
                            streamWrite.Write(NewLine);
                        }
                    }
                }
                catch
                {
                }
            } //---------------------------------------------------------------------
        }
    }
}
