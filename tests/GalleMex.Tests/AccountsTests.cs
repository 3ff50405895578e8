using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using GalleMex.BridaNix_Connection;
using GalleMex.Controls;
using GalleMex.Forms;
using Xunit;

namespace GalleMex.Tests
{
    /// <summary>
    /// Start, sign-in, saved sign-in, managing accounts, quit and close, and the logs.
    /// </summary>
    public class AccountsTests
    {
        private readonly Communicator _com = Communicator.Get();

        static AccountsTests()
        {
            // Every sign-in starts a heartbeat loop that outlives it, and under Mono a synchronous call
            // on the UI thread that has to queue for one of the two default connections can stall until
            // WCF's one-minute timeout.
            System.Net.ServicePointManager.FindServicePoint(new Uri(Harness.Server)).ConnectionLimit = 20;
        }

        [Fact(Skip = "Unstable under Mono here: a synchronous service call on the UI thread now and then waits for its 60 s timeout")]
        public void MainStartsFromTheSavedFilesAndASecondStartEndsAtOnce()
        {
            Ui(() => _com.ShutDown());
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string fresh = Path.Combine(Path.GetTempPath(), "gallemex-start-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", fresh);
            try
            {
                // An earlier run left settings, codecs and a remembered account, and nothing else.
                int pcma = (int)PortSIP.AUDIOCODEC_TYPE.AUDIOCODEC_PCMA;
                Directory.CreateDirectory(FilePaths.AppData);
                File.WriteAllText(FilePaths.Settings, "<Settings><RecordingVolume>77</RecordingVolume></Settings>");
                File.WriteAllText(FilePaths.CodecSettings, "<CodecSettings><e" + pcma + ">true</e" + pcma + "></CodecSettings>");
                File.WriteAllText(FilePaths.Accounts, "<Accounts><Account><Username>bob</Username><Password>" + Utility.Encrypt("bob123")
                    + "</Password><ServerAddress>" + Harness.Server + "</ServerAddress></Account></Accounts>");

                StartMain();
                Assert.True(Harness.WaitFor(() => _com.MainForm != null));
                Assert.True(Directory.Exists(FilePaths.AppData + "RecentCalls") && Directory.Exists(FilePaths.Recording));
                Assert.Equal(77, GlobalSettings.Get().RecordingVolume);
                Assert.Equal(new[] { PortSIP.AUDIOCODEC_TYPE.AUDIOCODEC_PCMA }, CodecSettings.Get().GetEnabledCodecs());
                Assert.True(_com.GetAccounts().Single(a => a.Username == "bob").LoggedIn);

                // The first start holds the instance mutex, so a second start returns at once.
                var window = _com.MainForm;
                Assert.True(StartMain().Join(5000));
                Assert.Same(window, _com.MainForm);
                Assert.Single(_com.GetAccounts());
            }
            finally
            {
                // Main hooked Program.Exit, which would end the test process.
                _com._exitWorker = null;
                Ui(() => _com.ShutDown());
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                GlobalSettings.LoadSettings();
                CodecSettings.LoadSettings();
            }
        }

        [Fact]
        public void SignInRefusesEmptyFieldsAndAWrongPasswordAndRemembersTheAccountEncrypted()
        {
            Ui(() => _com.ShutDown());
            var login = Harness.OnUi(() =>
            {
                var form = new frmLogin();
                form.Show();
                return form;
            });
            var fields = Field<ctrlBridaNixLogin>(login, "trackLogin");
            Func<string> error = () => Field<ErrorProvider>(login, "error").GetError(Field<Button>(login, "btnLogin"));

            Harness.OnUi(() => Click(login, "btnLogin_Click"));
            Assert.Equal("Please enter your user name.", Harness.OnUi(() => Field<ErrorProvider>(fields, "error").GetError(Field<TextBox>(fields, "txtUsername"))));
            Assert.Null(_com.GetAccounts());

            Harness.OnUi(() =>
            {
                fields.Username = "alice";
                fields.Password = "wrong";
                fields.ServerAddress = Harness.Server;
                NoContext(() => Click(login, "btnLogin_Click"));
            });
            Assert.Equal("Unable to log in to BridaNix.", Harness.OnUi(error));
            Assert.NotEqual(DialogResult.OK, login.DialogResult);

            Harness.OnUi(() =>
            {
                fields.Password = "alice123";
                Field<CheckBox>(fields, "chkRememberMe").Checked = true;
                NoContext(() => Click(login, "btnLogin_Click"));
            });
            Assert.Equal(DialogResult.OK, login.DialogResult);
            var saved = XDocument.Load(FilePaths.Accounts).Root.Element("Account");
            Assert.Equal("alice", saved.Element("Username").Value);
            Assert.NotEqual("alice123", saved.Element("Password").Value);
            Assert.Equal("alice123", Utility.Decrypt(saved.Element("Password").Value));

            Harness.OnUi(() =>
            {
                login.Close();
                _com.Run();
            });
        }

        [Fact]
        public void AnAccountRememberedInAnEarlierRunSignsInWithoutTheDialog()
        {
            Ui(() => _com.ShutDown());
            Assert.True(Ui(() => _com.AddTrackAccount("alice", "alice123", Harness.Server, true)));
            Ui(() => _com.ShutDown());

            Assert.Equal(1, Ui(() => _com.Init()));
            Assert.True(_com.GetAccounts().Single().LoggedIn);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmLogin);
            Harness.OnUi(() => _com.Run());
        }

        [Fact(Skip = "Unstable under Mono here: a synchronous service call on the UI thread now and then waits for its 60 s timeout")]
        public void ManageAccountsListsLinesAddsRemembersAndRemoves()
        {
            SignInAndRun("alice");
            var manage = OpenManageAccounts();
            var list = Field<HyperList>(manage, "hyperList1");
            Assert.Equal(new[] { "+1 5550101x101", "+1 5550102x102" },
                Harness.OnUi(() => Field<DataGridView>(list.items.Single(), "gridVoipAccounts").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray()));

            // Empty fields, a wrong password and an account already signed in are refused.
            Harness.OnUi(() => Click(manage, "btnAddAccount_Click"));
            var add = manage.AddAccount;
            var fields = Field<ctrlBridaNixLogin>(add, "trackLogin");
            Func<string> error = () => Field<ErrorProvider>(add, "error").GetError(Field<Button>(add, "btnAdd"));
            Harness.OnUi(() => Click(add, "btnAdd_Click"));
            Assert.Equal("Please enter your user name.", Harness.OnUi(() => Field<ErrorProvider>(fields, "error").GetError(Field<TextBox>(fields, "txtUsername"))));
            foreach (var user in new[] { "bob:wrong", "ALICE:alice123" })
            {
                Harness.OnUi(() =>
                {
                    fields.Username = user.Split(':')[0];
                    fields.Password = user.Split(':')[1];
                    fields.ServerAddress = Harness.Server;
                    NoContext(() => Click(add, "btnAdd_Click"));
                });
                Assert.Equal("Unable to add BridaNix account.", Harness.OnUi(error));
                Assert.Single(_com.GetAccounts());
            }

            Harness.OnUi(() =>
            {
                fields.Username = "bob";
                fields.Password = "bob123";
                NoContext(() => Click(add, "btnAdd_Click"));
            });
            Assert.True(add.IsDisposed);
            Assert.Equal(2, list.items.Count);

            // Remember bob, remove alice, OK.
            Harness.OnUi(() =>
            {
                Field<CheckBox>(list.items[1], "chkRememberMe").Checked = true;
                Field<CheckBox>(list.items[0], "chkSelected").Checked = true;
                Click(manage, "btnRemoveAccount_Click");
            });
            Assert.Single(list.items);
            Ui(() => Click(manage, "btnOk_Click"));
            Assert.Equal("bob", _com.GetAccounts().Single().Username);
            Assert.Equal(new[] { "bob" }, SavedUsers());
            Assert.Null(Field<frmManageAccounts>(_com.MainForm, "manageAccounts"));
        }

        [Fact(Skip = "Unstable under Mono here: a synchronous service call on the UI thread now and then waits for its 60 s timeout")]
        public void RemovingEveryAccountShowsSignInAgain()
        {
            SignInAndRun("alice");
            Assert.True(Ui(() => _com.AddTrackAccount("bob", "bob123", Harness.Server, false)));
            var exit = _com._exitWorker;
            // Cancelling the sign-in would run it.
            _com._exitWorker = () => { };
            try
            {
                var manage = OpenManageAccounts();
                Harness.OnUi(() =>
                {
                    foreach (var item in Field<HyperList>(manage, "hyperList1").items)
                        Field<CheckBox>(item, "chkSelected").Checked = true;
                    Click(manage, "btnRemoveAccount_Click");
                });
                // OK shows the sign-in modally, so the click is not waited for.
                manage.BeginInvoke(new MethodInvoker(() => Click(manage, "btnOk_Click")));
                Assert.True(Harness.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f is frmLogin && f.Visible)));
                var login = Application.OpenForms.Cast<Form>().OfType<frmLogin>().Single();
                Assert.Null(_com.MainForm);

                Harness.OnUi(() =>
                {
                    var fields = Field<ctrlBridaNixLogin>(login, "trackLogin");
                    fields.Username = "alice";
                    fields.Password = "alice123";
                    fields.ServerAddress = Harness.Server;
                    NoContext(() => Click(login, "btnLogin_Click"));
                });
                Assert.True(Harness.WaitFor(() => _com.MainForm != null && _com.MainForm.Visible));
                Assert.Equal("alice", _com.GetAccounts().Single().Username);
            }
            finally
            {
                _com._exitWorker = exit;
            }
        }

        [Fact]
        public void CloseOnlyHidesAndKeepsThePlaceAndShutDownSavesTellsTheServerAndUnregisters()
        {
            SignInAndRun("bob");
            var window = _com.MainForm;
            Harness.OnUi(() =>
            {
                window.Location = new Point(140, 160);
                window.Close();
            });
            Assert.False(window.IsDisposed || window.Visible);
            Assert.Same(window, _com.MainForm);

            var bob = _com.GetAccounts().Single();
            var cores = bob.GetVoipAccounts().Select(v => Field<object>(v.Phone, "_core")).ToList();
            bob.RememberMe = true;
            File.Delete(FilePaths.Settings);
            Ui(() => _com.ShutDown());

            Assert.Equal(new[] { "bob" }, SavedUsers());
            Assert.True(File.Exists(FilePaths.Settings));
            Assert.All(cores, core => Assert.True(Field<bool>(core, "_regUnregistering")));
            var services = new BridaNixServices();
            services.Init(Harness.Server);
            Assert.True(Harness.WaitFor(() => NoContext(() => services.Login("bob", "bob123", out _)).All(l => !l.IsAvailable), 5000));

            // The next start opens the window where it was left.
            Properties.Settings.Default.Reload();
            Assert.Equal(new Point(140, 160), Properties.Settings.Default.WindowLocation);
            SignInAndRun("bob");
            Assert.Equal(new Point(140, 160), Harness.OnUi(() => _com.MainForm.Location));
        }

        [Fact]
        public void CommunicatorErrorAndDebugLogsAreWritten()
        {
            SignInAndRun("alice");
            string day = DateTime.Now.ToString("yyyy.MM.dd");
            var logs = new[]
            {
                Path.Combine(GlobalSettings.GetLogPath(), day + "-Communicator.log"),
                Path.Combine(GlobalSettings.GetLogPath(), day + "-Error.log"),
                FilePaths.Log
            };
            var sizes = logs.Select(f => File.Exists(f) ? new FileInfo(f).Length : 0).ToArray();

            Assert.False(Ui(() => _com.AddTrackAccount("nobody", "x", "http://127.0.0.1:9/", false)));
            Harness.OnUi(() => _com.UpdateLineAvail(_com.SelectedTrackAccount));

            var added = logs.Select((f, i) => Tail(f, sizes[i])).ToArray();
            Assert.Contains("Account Init Returned false", added[0]);
            Assert.Contains("STService - Login:", added[1]);
            Assert.Contains("Communicator.cs (line", added[2]);
        }

        [Fact]
        public void NamedSettingsAndPhoneNumbersReadAsTheServerWritesThem()
        {
            var settings = Utility.LookupFromNamedSettingsLower(new List<string> { " SIP.Server =127.0.0.1", "bridanix.url.editcalllog=CallLogs/Edit.aspx?id=%CALLLOGID%" });
            Assert.Equal("127.0.0.1", settings["sip.server"]);
            Assert.Equal("CallLogs/Edit.aspx?id=%CALLLOGID%", settings["bridanix.url.editcalllog"]);

            Assert.Equal("+1 5550101x101", Utility.BuildFriendlyPhoneNumber("1", "5550101", "101"));
            Assert.Equal("5550100", Utility.BuildFriendlyPhoneNumber("", "5550100", " "));
        }

        /// <summary>
        /// Signs the user in through Communicator.AddTrackAccount and runs the main window.
        /// </summary>
        private void SignInAndRun(string user)
        {
            if (_com.MainForm != null && _com.GetAccounts() != null && _com.GetAccounts().Select(a => a.Username).SequenceEqual(new[] { user }))
                return;
            Ui(() => _com.ShutDown());
            Assert.True(Ui(() => _com.AddTrackAccount(user, user + "123", Harness.Server, false)));
            Harness.OnUi(() => _com.Run());
        }

        /// <summary>
        /// Runs on the UI thread what may call the server, without the thread's SynchronizationContext
        /// (see NoContext).
        /// </summary>
        private static T Ui<T>(Func<T> call)
        {
            return Harness.OnUi(() => NoContext(call));
        }

        private static void Ui(Action call)
        {
            Harness.OnUi(() => NoContext(call));
        }

        /// <summary>
        /// Runs a call to the server without the calling thread's SynchronizationContext. Under Mono the
        /// web stack may hand its own continuations to the context of the thread that started a request;
        /// when that thread (the UI thread, or the test thread waiting on it) then blocks in a synchronous
        /// call, the call stalls until WCF's one-minute timeout though the server has answered. Nothing
        /// that calls the server reads the context (Communicator.Run does, and is not run through this).
        /// </summary>
        internal static T NoContext<T>(Func<T> call)
        {
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return call();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        internal static void NoContext(Action call)
        {
            NoContext(() =>
            {
                call();
                return 0;
            });
        }

        private static string[] SavedUsers()
        {
            return XDocument.Load(FilePaths.Accounts).Descendants("Username").Select(e => e.Value).ToArray();
        }

        private frmManageAccounts OpenManageAccounts()
        {
            return Harness.OnUi(() =>
            {
                _com.MainForm.ManageAccounts();
                return Field<frmManageAccounts>(_com.MainForm, "manageAccounts");
            });
        }

        private static string Tail(string file, long from)
        {
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Position = from;
                return new StreamReader(stream).ReadToEnd();
            }
        }

        /// <summary>
        /// Runs Program.Main on a thread of its own, as the process's main thread would.
        /// </summary>
        private static Thread StartMain()
        {
            var main = typeof(Communicator).Assembly.GetType("GalleMex.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var thread = new Thread(() => main.Invoke(null, null)) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }
    }
}
