/*
 * Tests account handling from start to quit: a separate process started with a saved accounts
 * file, the sign-in and add-account dialogs, the manage-accounts dialog, closing and shutting
 * down, and the logs. Most steps run on the UI thread through Harness.OnUi and reach private
 * fields and event handlers by name through Harness.Field and Harness.Click. The Communicator is
 * one shared instance whose accounts and main window carry over from test to test, so each test
 * first puts it in a known state, either with ShutDown or with SignInAndRun. Results are read from
 * the accounts XML file, from the settings, from request counts kept by Harness.ServerRequests and
 * from the log files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// The single Communicator all tests share; nothing resets it between tests, so every test
        /// starts by shutting it down or by reusing a sign-in that fits.
        /// </summary>
        private readonly Communicator _com = Communicator.Get();

        [Fact]
        public void TheProgramStartedWithASavedAccountSignsInWithoutTheDialog()
        {
            // The account is written under a new "start" folder inside XDG_CONFIG_HOME, and the
            // child process gets that folder as its XDG_CONFIG_HOME, so it reads this file and not
            // the test process's own; Path.Combine throws if the variable is unset.
            string home = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "start");
            Directory.CreateDirectory(Path.Combine(home, "GalleMex"));
            // The password goes through Utility.Encrypt, the form in which remembered accounts are
            // stored (the sign-in test below checks that Decrypt reverses it).
            File.WriteAllText(Path.Combine(home, "GalleMex", "accounts.xml"), "<Accounts><Account><Username>bob</Username><Password>"
                + Utility.Encrypt("bob123") + "</Password><ServerAddress>" + Harness.Server + "</ServerAddress></Account></Accounts>");
            // The program's own assembly runs under mono as a separate process; UseShellExecute
            // must be false for the EnvironmentVariables set on the next line to reach it.
            var start = new ProcessStartInfo("mono", typeof(Communicator).Assembly.Location) { UseShellExecute = false };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
            // Only a rise above this count counts as bob's sign-in, so GetVoipSettings requests
            // left by earlier tests do not satisfy the wait.
            int before = Harness.ServerRequests("GetVoipSettings bob");
            using (var program = Process.Start(start))
            {
                try
                {
                    // It signs bob in, and then waits on the server's "not licensed" message.
                    Assert.True(Harness.WaitFor(() => Harness.ServerRequests("GetVoipSettings bob") > before, 30000));
                    // The RecentCalls folder appearing under the new config home shows that
                    // start-up ran against that home.
                    Assert.True(Directory.Exists(Path.Combine(home, "GalleMex", "RecentCalls")));
                    Assert.False(program.HasExited);
                }
                finally
                {
                    // Killed in finally, so the child process never outlives the test, even when
                    // an assertion fails.
                    program.Kill();
                }
            }
        }

        [Fact]
        public void SignInRefusesEmptyFieldsAndAWrongPasswordAndRemembersTheAccountEncrypted()
        {
            // After ShutDown no accounts are left, which is why GetAccounts gives null after the
            // empty click below.
            Harness.OnUi(() => _com.ShutDown());
            var login = Harness.OnUi(() =>
            {
                var form = new frmLogin();
                form.Show();
                return form;
            });
            // Empty-field errors sit on the field control's own ErrorProvider against the text
            // box, while sign-in failures sit on the form's ErrorProvider against btnLogin, so the
            // checks read two different providers.
            var fields = Harness.Field<ctrlBridaNixLogin>(login, "trackLogin");
            Func<string> error = () => Harness.Field<ErrorProvider>(login, "error").GetError(Harness.Field<Button>(login, "btnLogin"));

            Harness.OnUi(() => Harness.Click(login, "btnLogin_Click"));
            Assert.Equal("Please enter your user name.", Harness.OnUi(() => Harness.Field<ErrorProvider>(fields, "error").GetError(Harness.Field<TextBox>(fields, "txtUsername"))));
            Assert.Null(_com.GetAccounts());

            Harness.OnUi(() =>
            {
                fields.Username = "alice";
                fields.Password = "wrong";
                fields.ServerAddress = Harness.Server;
                Harness.Click(login, "btnLogin_Click");
            });
            Assert.Equal("Unable to log in to BridaNix.", Harness.OnUi(error));
            // A failed sign-in leaves the dialog open with no OK result.
            Assert.NotEqual(DialogResult.OK, login.DialogResult);

            // A server typed without http:// is refused too, and its splash does not stay up.
            Harness.OnUi(() =>
            {
                fields.Password = "alice123";
                fields.ServerAddress = "127.0.0.1:8080/";
                Harness.Click(login, "btnLogin_Click");
            });
            Assert.Equal("Unable to log in to BridaNix.", Harness.OnUi(error));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmLoadingSplash);

            Harness.OnUi(() =>
            {
                fields.ServerAddress = Harness.Server;
                // With the remember box checked, a successful sign-in writes the account to
                // FilePaths.Accounts, which is read back below.
                Harness.Field<CheckBox>(fields, "chkRememberMe").Checked = true;
                Harness.Click(login, "btnLogin_Click");
            });
            Assert.Equal(DialogResult.OK, login.DialogResult);
            var saved = XDocument.Load(FilePaths.Accounts).Root.Element("Account");
            Assert.Equal("alice", saved.Element("Username").Value);
            // The stored password is not the plain text, but Utility.Decrypt gives "alice123"
            // back.
            Assert.NotEqual("alice123", saved.Element("Password").Value);
            Assert.Equal("alice123", Utility.Decrypt(saved.Element("Password").Value));

            Harness.OnUi(() =>
            {
                login.Close();
                // Run after closing the dialog leaves alice signed in with the main window, a
                // state that SignInAndRun in the next test can reuse.
                _com.Run();
            });
        }

        [Fact]
        public void AnAccountRememberedInAnEarlierRunSignsInWithoutTheDialog()
        {
            Harness.OnUi(() => _com.ShutDown());
            // The last argument is true here, so the account is saved at the ShutDown that follows
            // and Init can sign it in from the saved file.
            Assert.True(Harness.OnUi(() => _com.AddTrackAccount("alice", "alice123", Harness.Server, true)));
            Harness.OnUi(() => _com.ShutDown());

            // Init is expected to return 1, with alice signed in and no sign-in dialog among the
            // open forms.
            Assert.Equal(1, Harness.OnUi(() => _com.Init()));
            Assert.True(_com.GetAccounts().Single().LoggedIn);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmLogin);
            Harness.OnUi(() => _com.Run());
        }

        [Fact]
        public void ManageAccountsListsLinesAddsRemembersAndRemoves()
        {
            SignInAndRun("alice");
            var manage = OpenManageAccounts();
            var list = Harness.Field<HyperList>(manage, "hyperList1");
            // Column 2 of the grid holds each line's number in friendly form: country "1", number
            // "5550101" and extension "101" give "+1 5550101x101", as the last test checks.
            Assert.Equal(new[] { "+1 5550101x101", "+1 5550102x102" },
                Harness.OnUi(() => Harness.Field<DataGridView>(list.items.Single(), "gridVoipAccounts").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray()));

            // Empty fields, a wrong password and an account already signed in are refused.
            Harness.OnUi(() => Harness.Click(manage, "btnAddAccount_Click"));
            // btnAddAccount_Click leaves the new add-account dialog in manage.AddAccount.
            var add = manage.AddAccount;
            var fields = Harness.Field<ctrlBridaNixLogin>(add, "trackLogin");
            Func<string> error = () => Harness.Field<ErrorProvider>(add, "error").GetError(Harness.Field<Button>(add, "btnAdd"));
            Harness.OnUi(() => Harness.Click(add, "btnAdd_Click"));
            Assert.Equal("Please enter your user name.", Harness.OnUi(() => Harness.Field<ErrorProvider>(fields, "error").GetError(Harness.Field<TextBox>(fields, "txtUsername"))));
            // "bob:wrong" fails on the password, and "ALICE:alice123" is the signed-in alice in
            // capitals, so an account already present is refused whatever its case; each entry is
            // split at ':' into user name and password, and after each one only alice remains.
            foreach (var user in new[] { "bob:wrong", "ALICE:alice123" })
            {
                Harness.OnUi(() =>
                {
                    fields.Username = user.Split(':')[0];
                    fields.Password = user.Split(':')[1];
                    fields.ServerAddress = Harness.Server;
                    Harness.Click(add, "btnAdd_Click");
                });
                Assert.Equal("Unable to add BridaNix account.", Harness.OnUi(error));
                Assert.Single(_com.GetAccounts());
            }

            Harness.OnUi(() =>
            {
                fields.Username = "bob";
                fields.Password = "bob123";
                Harness.Click(add, "btnAdd_Click");
            });
            // A successful add disposes the dialog and adds bob's row, giving two.
            Assert.True(add.IsDisposed);
            Assert.Equal(2, list.items.Count);

            // With bob selected, remove alice before him, remember bob, OK.
            Harness.OnUi(() => _com.ChangeTrackAccounts(1));
            Harness.OnUi(() =>
            {
                Harness.Field<CheckBox>(list.items[0], "chkSelected").Checked = true;
                Harness.Click(manage, "btnRemoveAccount_Click");
                Harness.Field<CheckBox>(list.items.Single(), "chkRememberMe").Checked = true;
            });
            Harness.OnUi(() => Harness.Click(manage, "btnOk_Click"));
            // After OK only bob is left, and the accounts file lists only him because his remember
            // box was checked; the window's manageAccounts field is cleared once the dialog
            // closes.
            Assert.Equal("bob", _com.GetAccounts().Single().Username);
            Assert.Equal(new[] { "bob" }, SavedUsers());
            Assert.Null(Harness.Field<frmManageAccounts>(_com.MainForm, "manageAccounts"));

            // Bob stays the selected account, and the Call button reaches the PBX from his line.
            Assert.Equal(0, _com.SelectedAccount);
            var phone = _com.GetAccounts().Single().GetVoipAccounts().Single().Phone;
            // The call is only placed once bob's line is connected.
            Assert.True(Harness.WaitFor(() => phone.IsConnected));
            Harness.OnUi(() => Harness.Field<TextBox>(_com.MainForm, "txtDial").Text = "5554444");
            _com.MainForm.AsyncUpdateEverything();
            Harness.Click(_com.MainForm, "btnCall2_Click");
            Assert.True(Harness.WaitFor(() => CallTestBase.Answered(phone, 0) && phone.CallLogIDs[0] != -1));
            // Hung up so no call is left for the next test.
            Harness.OnUi(() => _com.HangUp());
        }

        [Fact]
        public void RemovingEveryAccountShowsSignInAgain()
        {
            SignInAndRun("alice");
            Assert.True(Harness.OnUi(() => _com.AddTrackAccount("bob", "bob123", Harness.Server, false)));
            // The original exit action is kept and put back in finally, so later tests get it even
            // if this one fails.
            var exit = _com._exitWorker;
            // Cancelling the sign-in would run it.
            _com._exitWorker = () => { };
            try
            {
                // One account removed, then the other.
                var manage = OpenManageAccounts();
                var list = Harness.Field<HyperList>(manage, "hyperList1");
                // Each pass removes the first row: one item is left after the first pass and none
                // after the second.
                for (var removed = 1; removed <= 2; removed++)
                {
                    Harness.OnUi(() =>
                    {
                        Harness.Field<CheckBox>(list.items[0], "chkSelected").Checked = true;
                        Harness.Click(manage, "btnRemoveAccount_Click");
                    });
                    Assert.Equal(2 - removed, list.items.Count);
                }
                // OK shows the sign-in modally, so the click is not waited for.
                manage.BeginInvoke(new MethodInvoker(() => Harness.Click(manage, "btnOk_Click")));
                // Once the sign-in dialog is visible, MainForm is expected to be null, so the main
                // window was closed with the last account.
                Assert.True(Harness.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f is frmLogin && f.Visible)));
                var login = Application.OpenForms.Cast<Form>().OfType<frmLogin>().Single();
                Assert.Null(_com.MainForm);

                Harness.OnUi(() =>
                {
                    var fields = Harness.Field<ctrlBridaNixLogin>(login, "trackLogin");
                    fields.Username = "alice";
                    fields.Password = "alice123";
                    fields.ServerAddress = Harness.Server;
                    Harness.Click(login, "btnLogin_Click");
                });
                // Signing in from this dialog brings a main window back with alice as the only
                // account.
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
                // The window is moved before Close; Close only hides it, so MainForm stays the
                // same undisposed object.
                window.Location = new Point(140, 160);
                window.Close();
            });
            Assert.False(window.IsDisposed || window.Visible);
            Assert.Same(window, _com.MainForm);

            var bob = _com.GetAccounts().Single();
            // Each line's private _core is taken before ShutDown so its state can still be read
            // afterwards.
            var cores = bob.GetVoipAccounts().Select(v => Harness.Field<object>(v.Phone, "_core")).ToList();
            // RememberMe makes ShutDown save bob, and deleting the settings file shows that
            // ShutDown writes it again.
            bob.RememberMe = true;
            File.Delete(FilePaths.Settings);
            Harness.OnUi(() => _com.ShutDown());

            Assert.Equal(new[] { "bob" }, SavedUsers());
            Assert.True(File.Exists(FilePaths.Settings));
            // _regUnregistering set on each core shows that every line of bob started
            // unregistering.
            Assert.All(cores, core => Assert.True(Harness.Field<bool>(core, "_regUnregistering")));
            // A separate services client signs bob in to read his lines' state; the wait of up to
            // 5 seconds passes once the server reports every line unavailable.
            var services = new BridaNixServices();
            services.Init(Harness.Server);
            Assert.True(Harness.WaitFor(() => services.Login("bob", "bob123", out _).All(l => !l.IsAvailable), 5000));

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
            // The log names start with today's date in yyyy.MM.dd form, followed by
            // "-Communicator.log" or "-Error.log".
            string day = DateTime.Now.ToString("yyyy.MM.dd");
            var logs = new[]
            {
                Path.Combine(GlobalSettings.GetLogPath(), day + "-Communicator.log"),
                Path.Combine(GlobalSettings.GetLogPath(), day + "-Error.log"),
                FilePaths.Log
            };
            // Each log's length before the actions (0 when the file does not yet exist); Tail
            // later reads only what was added after it, so older entries cannot satisfy the
            // checks.
            var sizes = logs.Select(f => File.Exists(f) ? new FileInfo(f).Length : 0).ToArray();

            // A sign-in against this address is expected to fail and return false, which is what
            // writes the entries checked below.
            Assert.False(Harness.OnUi(() => _com.AddTrackAccount("nobody", "x", "http://127.0.0.1:9/", false)));
            Harness.OnUi(() => _com.UpdateLineAvail(_com.SelectedTrackAccount));

            var added = logs.Select((f, i) => Tail(f, sizes[i])).ToArray();
            // One line each: the communicator log gets the failed account init, the error log the
            // service's login error, and FilePaths.Log an entry naming Communicator.cs and a line.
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
            // With an empty country code and a blank extension, only the number is left.
            Assert.Equal("5550100", Utility.BuildFriendlyPhoneNumber("", "5550100", " "));
        }

        /// <summary>
        /// Signs the user in through Communicator.AddTrackAccount and runs the main window.
        /// </summary>
        private void SignInAndRun(string user)
        {
            // Reuses the running state when the main window exists and the only account is this
            // user, avoiding a shutdown and a new sign-in; otherwise it shuts down, adds the user
            // with the password user + "123", which is what the server accepts for alice and bob
            // in these tests, and runs the main window.
            if (_com.MainForm != null && _com.GetAccounts() != null && _com.GetAccounts().Select(a => a.Username).SequenceEqual(new[] { user }))
                return;
            Harness.OnUi(() => _com.ShutDown());
            Assert.True(Harness.OnUi(() => _com.AddTrackAccount(user, user + "123", Harness.Server, false)));
            Harness.OnUi(() => _com.Run());
        }

        private static string[] SavedUsers()
        {
            // Every Username element anywhere in the accounts file, in file order.
            return XDocument.Load(FilePaths.Accounts).Descendants("Username").Select(e => e.Value).ToArray();
        }

        private frmManageAccounts OpenManageAccounts()
        {
            return Harness.OnUi(() =>
            {
                // ManageAccounts is expected to open the dialog and keep it in the window's
                // manageAccounts field, which is read back here.
                _com.MainForm.ManageAccounts();
                return Harness.Field<frmManageAccounts>(_com.MainForm, "manageAccounts");
            });
        }

        private static string Tail(string file, long from)
        {
            // FileShare.ReadWrite lets the log be read while the program's logger may still hold
            // it open for writing; FileMode.Open throws if the file was never created.
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Position = from;
                // Reads from the length noted before the actions to the end; a file that did not
                // exist then has 0 and is read whole.
                return new StreamReader(stream).ReadToEnd();
            }
        }
    }
}
