/*
 * Runs a background thread that flushes the buffered entries of the communicator, transfer and
 * error logs to disk every 20 seconds. Start registers those logs and launches the thread; Stop
 * ends it through a shared flag and event.
 */
using System.Collections.Generic;
using System.Threading;

namespace GalleMex.Logging
{
    public class CommonThread
    {
        private bool _isRunning;
        public readonly ManualResetEvent _stopSignaler = new ManualResetEvent(false);
        public readonly List<Log> LogsToFlush = new List<Log>();
        private Thread _thread;

        public void Start()
        {
            _isRunning = true;
            _stopSignaler.Reset();

            _thread = new Thread(ThreadFunction) {Name = "CommonActivitiesThread", IsBackground = true};

            LogsToFlush.Add(LogHelper.CommunicatorLogger);
            LogsToFlush.Add(LogHelper.TransferLogger);
            LogsToFlush.Add(LogHelper.ErrorLogger);

            _thread.Start();
        }

        private void ThreadFunction()
        {
            // Waits 20 seconds before the first flush; a Stop during the wait makes WaitOne return
            // true, and the thread exits without flushing.
            if (_stopSignaler.WaitOne(20 * 1000))
                return;

            while (_isRunning)
            {
                try
                {
                    foreach (var lg in LogsToFlush)
                    {
                        lg.Flush();
                    }
                }
                catch (ThreadAbortException)
                {
                }

                if (_stopSignaler.WaitOne(20 * 1000))
                    return;
            }
        }

        public void Stop()
        {
            _isRunning = false;
            // Setting the event wakes the thread from its wait at once, instead of after up to 20
            // seconds.
            _stopSignaler.Set();
            _thread = null;
        }
    }
}
