using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Web.Util;
using System.Windows.Forms;
using GalleMex.BridaNix_Connection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalleMex.Tests
{
    /// <summary>
    /// What the tests share: the stand-ins that tests/run starts, a UI thread with a message loop
    /// (as Program.Run has), and a user who closes every message box.
    /// </summary>
    internal static class Harness
    {
        public static readonly string Server = "http://127.0.0.1:8080/";
        public static int MessageBoxesClosed;

        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static Form _ui;

        static Harness()
        {
            // Each sign-in starts a heartbeat loop that sleeps on a pool thread and outlives its
            // account, and a test process signs in many times; Mono's web stack waits for a free
            // pool thread while it holds its connection lock.
            ThreadPool.SetMinThreads(64, 64);
            // In a second AppDomain, as xunit runs the tests, Mono's HttpUtility reads its encoder
            // from the web configuration, which then replaces this domain's App.config: every WCF
            // client made after the program's first URL would find no endpoints. The program runs
            // in the first domain, where this does not happen.
            HttpEncoder.Current = new HttpEncoder();
            // The UI thread may not touch this class's statics while this constructor runs.
            var ready = new ManualResetEvent(false);
            Form ui = null;
            var thread = new Thread(() =>
            {
                // As Program.Main sets up its UI thread.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                ui = new Form { ShowInTaskbar = false };
                var handle = ui.Handle;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            _ui = ui;
            new Thread(CloseMessageBoxes) { IsBackground = true }.Start();
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => OnUi(CloseAll);
        }

        /// <summary>
        /// Shuts the program down and disposes every window before the test domain unloads; under
        /// Mono a window left for the finalizer can keep the test process from ever ending.
        /// </summary>
        private static void CloseAll()
        {
            Communicator.Get().ShutDown();
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Application.ExitThread();
        }

        /// <summary>
        /// A user who reads each message box for a moment, then presses its button.
        /// </summary>
        private static void CloseMessageBoxes()
        {
            while (true)
            {
                Thread.Sleep(300);
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    box.BeginInvoke(new MethodInvoker(box.Close));
                    Interlocked.Increment(ref MessageBoxesClosed);
                }
            }
        }

        /// <summary>
        /// A private field or property of the object, also one its base classes declare.
        /// </summary>
        internal static object Field(object owner, string name)
        {
            var type = owner.GetType();
            while (type.GetField(name, Any) == null && type.GetProperty(name, Any) == null)
                type = type.BaseType;
            var field = type.GetField(name, Any);
            return field != null ? field.GetValue(owner) : type.GetProperty(name, Any).GetValue(owner);
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)Field(owner, name);
        }

        /// <summary>
        /// A user's action: the private event handler, run on the thread of the owner's window (a
        /// dialog the program shows from a worker thread has its own) as the control would.
        /// </summary>
        internal static void Click(object owner, string handler, EventArgs e = null, object sender = null)
        {
            Action click = () => owner.GetType().GetMethod(handler, Any).Invoke(owner, new[] { sender ?? owner, e ?? EventArgs.Empty });
            if (owner is Control window && window.IsHandleCreated)
                window.Invoke(click);
            else
                OnUi(click);
        }

        /// <summary>
        /// The program's window of this type, once it is up.
        /// </summary>
        internal static T OpenForm<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = OnUi(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null);
            return form;
        }

        public static void OnUi(Action action)
        {
            _ui.Invoke(action);
        }

        public static T OnUi<T>(Func<T> func)
        {
            return (T)_ui.Invoke(func);
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (condition())
                    return true;
                Thread.Sleep(100);
            }
            return condition();
        }

        public static string Get(string path)
        {
            using (var client = new WebClient())
                return client.DownloadString(Server + path);
        }

        /// <summary>
        /// How many requests the server stand-in has logged with this text (tests/run names its log).
        /// </summary>
        public static int ServerRequests(string text)
        {
            using (var reader = new StreamReader(new FileStream(Environment.GetEnvironmentVariable("BRIDANIX_SERVER_LOG"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd().Split('\n').Count(line => line.Contains(text));
        }

        /// <summary>
        /// Signs in alice as the program does for a saved account, and runs the main window.
        /// </summary>
        public static Communicator SignInAndRun(string user = "alice", string password = "alice123")
        {
            var com = Communicator.Get();
            if (com.MainForm != null && com.GetAccounts() != null && com.GetAccounts().Any(a => a.Username == user))
                return com;
            OnUi(() => com.ShutDown());
            Assert.True(OnUi(() => com.AddTrackAccount(user, password, Server, false)));
            OnUi(() => com.Run());
            return com;
        }
    }
}
