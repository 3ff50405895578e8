using System;
using System.Threading;
using System.Windows.Forms;
using GalleMex.Logging;

namespace GalleMex.Forms
{
    /// <summary>
    /// Splash with the logo and a status line, shown while an account signs in. The sign-in runs
    /// synchronously on the caller's thread, so the splash runs on a thread of its own with its own
    /// message loop and keeps painting meanwhile. Every ShowSplashScreen is ended by a CloseForm,
    /// once per account.
    /// </summary>
    public partial class frmLoadingSplash : Form
    {
        private static frmLoadingSplash splash;
        private static Thread splashThread;

        public frmLoadingSplash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns once the splash is on screen, so SetStatus and CloseForm always find it.
        /// </summary>
        /// <param name="numberOfAccounts">Number of accounts being loaded (not shown)</param>
        public static void ShowSplashScreen(int numberOfAccounts)
        {
            // A splash left open by an earlier sign-in is closed first.
            CloseForm();

            frmLoadingSplash form = null;
            ManualResetEvent shown = new ManualResetEvent(false);

            Thread thread = new Thread(new ThreadStart(delegate
            {
                try
                {
                    form = new frmLoadingSplash();
                    form.Shown += delegate { shown.Set(); };
                    Application.Run(form);
                }
                catch (Exception e)
                {
                    LogHelper.ErrorLogger.Add("frmLoadingSplash - ShowSplashScreen: ", LogLevels.Normal);
                    LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                    LogHelper.ErrorLogger.Flush();
                }
                finally
                {
                    // Also releases the caller when the splash could not be shown.
                    shown.Set();
                }
            }));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            shown.WaitOne();

            splash = form;
            splashThread = thread;
        }

        public static void SetStatus(string status)
        {
            frmLoadingSplash form = splash;

            if (form == null) return;

            try
            {
                if (form.IsHandleCreated)
                    form.Invoke(new MethodInvoker(delegate { form.lblStatus.Text = status; }));
            }
            catch (Exception e)
            {
                LogHelper.ErrorLogger.Add("frmLoadingSplash - SetStatus: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                LogHelper.ErrorLogger.Flush();
            }
        }

        /// <summary>
        /// Closes the splash and waits for its thread to end. Does nothing when no splash is open.
        /// </summary>
        public static void CloseForm()
        {
            frmLoadingSplash form = splash;
            Thread thread = splashThread;
            splash = null;
            splashThread = null;

            if (form == null) return;

            try
            {
                if (form.IsHandleCreated)
                    form.Invoke(new MethodInvoker(form.Close));
            }
            catch (Exception e)
            {
                LogHelper.ErrorLogger.Add("frmLoadingSplash - CloseForm: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                LogHelper.ErrorLogger.Flush();
            }

            thread.Join();
        }
    }
}
