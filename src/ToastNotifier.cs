/*
 * Keeps a fixed pool of incoming-call pop-up forms, laid out in a grid that starts at the
 * bottom-right corner of the primary screen's working area. AddNotification claims the first
 * inactive form, or reuses slot 0 when all forms are active, and shows it on the main form's
 * thread. RemoveNotificationByGuid closes the form whose ID matches, on that form's own thread.
 * The layout can be run again to move the existing forms, and Shutdown disposes all of them.
 */
using GalleMex.Forms;
using GalleMex.Logging;
using System;
using System.Drawing;
using System.Windows.Forms;
using static GalleMex.Logging.LogHelper;

namespace GalleMex
{
    public class ToastNotifier
    {
        private const Int16 NumOfNotifications = 20;
        /// <summary>
        /// Every slot is filled by the constructor. AddNotification and Shutdown use the slots
        /// without checking for null.
        /// </summary>
        private readonly frmIncomingCall[] _notifications;
        private Communicator _cc;
        private Size _toastNotificationSize;

        public ToastNotifier()
        {
            _notifications = new frmIncomingCall[NumOfNotifications];
            CreateAndLocateNotifications(true);
        }

        /// <summary>
        /// Fetches the Communicator on first use and keeps it in _cc for later calls.
        /// </summary>
        private Communicator Com => _cc ?? (_cc = Communicator.Get());

        /// <summary>
        /// With the default false, the method only moves the existing forms. When slot 0 is still
        /// empty, it builds new forms instead.
        /// </summary>
        public void CreateAndLocateNotifications(bool createNewForms = false)
        {
            if (!createNewForms && _notifications[0] == null)
                createNewForms = true;

            // A throwaway form is built only to learn the pop-up size, so the grid tracks the
            // form's designed dimensions; it is disposed once measured.
            frmIncomingCall temp = new frmIncomingCall(new Point());
            Screen screen = Screen.PrimaryScreen;

            _toastNotificationSize = temp.Size;
            temp.Dispose();
            // Holds the top-left corner of the bottom-right slot. For example, a 1920x1040 working
            // area and a 300x100 form give (1620, 940).
            Point availableSpace = new Point(screen.WorkingArea.Width - _toastNotificationSize.Width,
                screen.WorkingArea.Height - _toastNotificationSize.Height);

            int count = 0;
            var shortenNext = true;
            do
            {
                // Columns step leftward by the form width plus a 5-pixel gap. With the example
                // sizes, the columns start at x = 1620, 1315 and 1010.
                for (int x = availableSpace.X; x > 0 && count < NumOfNotifications; x -= (_toastNotificationSize.Width + 5))
                {
                    // Rows step upward by the form height plus 5. With the example sizes, y = 940,
                    // 835, ... down to 100, which is 9 rows, so the 20 forms fill 9 + 9 + 2 slots.
                    for (int y = availableSpace.Y; y > 0 && count < NumOfNotifications;
                        count++, y -= (_toastNotificationSize.Height + 5))
                    {
                        if (createNewForms)
                            _notifications[count] = new frmIncomingCall(new Point(x, y));
                        else
                            _notifications[count].Location = new Point(x, y);
                    }
                }

                if (count >= NumOfNotifications)
                    break;

                // If the screen runs out of room before 20 forms are placed, the next pass starts
                // half a form width further left and then back again. The extra forms therefore
                // sit offset from the earlier ones, and count carries on where it stopped.
                if (shortenNext)
                    availableSpace.X -= _toastNotificationSize.Width / 2;
                else
                    availableSpace.X += _toastNotificationSize.Width / 2;
                shortenNext = !shortenNext;
            } while (count < NumOfNotifications);
        }

        public void RemoveNotificationByGuid(Guid notifID)
        {
            try
            {
                for (int i = 0; i < NumOfNotifications; i++)
                {
                    if (_notifications[i] == null || _notifications[i].ID != notifID)
                        continue;

                    Debugging.Checkpoint();
                        // Invoke blocks until the delegate has run on the form's thread, so the
                        // captured loop variable i still refers to the matched slot.
                        _notifications[i].Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            _notifications[i].Close();
                        }
                        catch (Exception ex)
                        {
                            ErrorLogger.Add(nameof(ToastNotifier) + " - RemoveNotificationByGuid: ",
                                LogLevels.Normal);
                            ErrorLogger.AddException(ex,
                                LogLevels.Normal);
                            ErrorLogger.Flush();
                        }
                    }));
                    Debugging.Checkpoint();
                }
            }
            catch (Exception ex)
            {
                // Catches failures of the scan or of Invoke itself. Failures inside Close are
                // logged by the inner handler.
                ErrorLogger.Add(nameof(ToastNotifier) + " - RemoveNotificationByGuid: ",
                    LogLevels.Normal);
                ErrorLogger.AddException(ex,
                    LogLevels.Normal);
                ErrorLogger.Flush();
            }
        }

        public void AddNotification(string description, int lineNumber, Guid id, string brandUrl, string brandName,
            string displayNumber, Guid callID, string target)
        {
            int i = 0;
            // Picks the first slot whose form is not active.
            while (i < NumOfNotifications)
            {
                if (!_notifications[i].IsActive)
                    break;
                i++;
            }

            // When all 20 forms are active, slot 0 is reused for the new call.
            if (i == NumOfNotifications)
                i = 0;

            // The slot is marked active on the calling thread before the work is marshalled to the
            // UI thread.
            _notifications[i].SetIsActive(true);

            Debugging.Checkpoint();
            // ShowNotification runs on the main form's thread. Its exceptions are logged there, so
            // they do not propagate back to the caller.
            Com.MainForm.Invoke(new Action(() =>
            {
                try
                {
                    _notifications[i].ShowNotification(description, lineNumber, id, brandName, displayNumber, callID,
                        target);
                }
                catch (Exception ex)
                {
                    ErrorLogger.Add(nameof(ToastNotifier) + " - AddNotification: ",
                        LogLevels.Normal);
                    ErrorLogger.AddException(ex,
                        LogLevels.Normal);
                    ErrorLogger.Flush();
                }
            }));
            Debugging.Checkpoint();
        }

        public void Shutdown()
        {
            foreach (var not in _notifications)
            {
                not.Dispose();
            }
        }
    }
}
