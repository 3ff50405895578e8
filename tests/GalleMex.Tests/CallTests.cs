/*
 * Tests calls made through the main window against a SIP peer run by the sipp tool and the server:
 * placing, answering, rejecting, holding, muting, transferring and hanging up, and the call logs,
 * recordings and recent-call entries these leave behind. xUnit builds a new CallTestBase for each
 * test: its constructor takes the Communicator signed in as alice, waits for all her lines to
 * connect, makes her available and selects the first row, and Dispose hangs up every line of every
 * account. Incoming calls come from sipp processes sent straight to a phone's port, and their exit
 * code tells the outcome. Other results are read from private state through Harness.Field: the SIP
 * dialogs in each phone's _core, request counts kept by the harness, and files.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalleMex.BridaNix_Connection;
using GalleMex.CallLogService;
using GalleMex.Data;
using GalleMex.Forms;
using GalleMex.Logging;
using Xunit;

namespace GalleMex.Tests
{
    /// <summary>
    /// What the call tests share: alice signed in with the main window, her lines idle at the
    /// start and at the end of each test, and the private parts of the window a user acts on.
    /// </summary>
    public abstract class CallTestBase : IDisposable
    {
        /// <summary>
        /// One Random shared by all tests; Number locks it because Random is not thread-safe.
        /// </summary>
        private static readonly Random Digits = new Random();
        /// <summary>
        /// One services client for the whole run, initialised once in the static constructor and
        /// used to read call logs and line state from the server.
        /// </summary>
        internal static readonly BridaNixServices Services = new BridaNixServices();

        static CallTestBase()
        {
            Services.Init(Harness.Server);
        }

        /// <summary>
        /// Each test instance gets the Communicator from Harness.SignInAndRun.
        /// </summary>
        internal readonly Communicator Com = Harness.SignInAndRun();

        internal frmCommunicator Form => Com.MainForm;

        /// <summary>
        /// Looked up by user name on each use, because the account list changes when a test adds a
        /// second account.
        /// </summary>
        internal BridaNixAccount Alice => Com.GetAccounts().Single(a => a.Username == "alice");

        /// <summary>
        /// Alice's phone of extension 101 (personal calls and auto-record) or 102 (neither).
        /// </summary>
        internal SoftPhone Phone(int index) => Alice.GetVoipAccounts()[index].Phone;

        protected CallTestBase()
        {
            // Program.Main makes this folder at start; the recent calls are saved in it.
            Directory.CreateDirectory(FilePaths.AppData + "RecentCalls");
            // Calls only work once every line of alice is connected. SwapAvailability(true) makes
            // incoming calls ring, since while unavailable they get busy (see the rejection test),
            // and row 0 selects extension 101.
            Assert.True(Harness.WaitFor(() => Alice.GetVoipAccounts().All(s => s.Phone.IsConnected)));
            Alice.SwapAvailability(true);
            ClickRow(0);
        }

        public virtual void Dispose()
        {
            // HangUp takes no line, so each line is made current first; going from the last line
            // down to 0 leaves every phone on its first line, on every account.
            foreach (var phone in Com.GetAccounts().SelectMany(a => a.GetVoipAccounts()).Select(s => s.Phone))
            {
                for (var line = phone.MaxLines - 1; line >= 0; line--)
                {
                    phone.ChangeLine(line);
                    phone.HangUp();
                }
            }
            // Row 0 is selected again and the window refreshed, so the next test starts as the
            // constructor leaves it.
            ClickRow(0);
            Form.AsyncUpdateEverything();
        }

        internal void Click(string handler, EventArgs e = null)
        {
            Harness.Click(Form, handler, e);
        }

        /// <summary>
        /// Keys typed at a user's pace: under Mono a key tone played again before it ended (one
        /// SoundPlayer playing twice at once) can crash the process in ALSA.
        /// </summary>
        internal void Type(string text)
        {
            foreach (var c in text)
            {
                // Each character goes to the window's KeyPress handler as if typed, followed by
                // the 100 ms pause.
                Click("frmCommunicator_KeyPress", new KeyPressEventArgs(c));
                System.Threading.Thread.Sleep(100);
            }
        }

        internal void SetDial(string number)
        {
            // Sets the text directly, so no key press and no key tone happens.
            Harness.OnUi(() => ((TextBox)Harness.Field(Form, "txtDial")).Text = number);
        }

        /// <summary>
        /// A click on a row of the accounts list: it becomes the only selected row.
        /// </summary>
        internal void ClickRow(int row)
        {
            Harness.OnUi(() =>
            {
                var list = (ListView)Harness.Field(Form, "lvAccounts");
                list.SelectedIndices.Clear();
                list.Items[row].Selected = true;
            });
        }

        /// <summary>
        /// A line picked in the drop-down; in one step, so that the window's refresh does not put
        /// the current line back in between.
        /// </summary>
        internal void PickLine(int line)
        {
            Harness.OnUi(() =>
            {
                ((ComboBox)Harness.Field(Form, "ddSelectedLine")).SelectedIndex = line;
                Click("ddSelectedLine_SelectionChangeCommitted");
            });
        }

        internal string[] DropDown()
        {
            Form.AsyncUpdateEverything();
            return Harness.OnUi(() =>
            {
                var lines = (ComboBox)Harness.Field(Form, "ddSelectedLine");
                return lines.Items.Cast<object>().Select(lines.GetItemText).ToArray();
            });
        }

        internal string ButtonText(string button)
        {
            return Harness.OnUi(() => ((Control)Harness.Field(Form, button)).Text);
        }

        /// <summary>
        /// A number of this run, so that what other runs left at the server does not match.
        /// </summary>
        internal static string Number(string prefix)
        {
            // Next's upper bound is exclusive, so three digits from 100 to 999 are appended:
            // "5557301" may give "5557301482".
            lock (Digits)
                return prefix + Digits.Next(100, 1000);
        }

        /// <summary>
        /// True once the far end answered the call on the line (the phone's dialog of the
        /// session has its 200 OK).
        /// </summary>
        internal static bool Answered(SoftPhone phone, int line)
        {
            // The line's session id is matched against the dialogs in the phone core's _dialogs
            // table, and a match counts only with Answered set; the core's own _lock is held while
            // the table is enumerated.
            var id = phone.CallSessions[line].getSessionId();
            var dialogs = (IDictionary)Harness.Field(Harness.Field(phone, "_core"), "_dialogs");
            lock (Harness.Field(Harness.Field(phone, "_core"), "_lock"))
                return dialogs.Values.Cast<object>().Any(d => (int)Harness.Field(d, "Id") == id && (bool)Harness.Field(d, "Answered"));
        }

        internal static CallLogInfo[] Logs(string user, string password, int userId)
        {
            CallLogInfo[] logs = null;
            // logs is read right after the call, so only a callback that runs before GetCallLogs
            // returns is seen; with none, an empty array is returned.
            Services.GetCallLogs(user, password, userId, l => logs = l);
            return logs ?? new CallLogInfo[0];
        }

        /// <summary>
        /// sipp calling a phone directly, as a caller through the PBX would: answered it exits
        /// 0, rejected 1.
        /// </summary>
        internal static Process Caller(SoftPhone phone, string options, string scenario = "-sn uac")
        {
            // sipp sends to the phone's own local SIP port, with -s giving the called user, -i the
            // local address, -m 1 ending it after one call and -nostdin making it ignore the
            // console; the built-in "uac" scenario is the default.
            var port = (int)Harness.Field(Harness.Field(phone, "_core"), "_localPort");
            return Sipp(scenario + " -s 1001 -i 127.0.0.1 127.0.0.1:" + port + " -m 1 -nostdin " + options);
        }

        internal static Process Sipp(string arguments)
        {
            // Output and error are redirected and drained by empty handlers, so sipp never blocks
            // on a full pipe; the temp folder as working directory keeps the files sipp writes out
            // of the test folder.
            var sipp = new Process
            {
                StartInfo = new ProcessStartInfo("sipp", arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    WorkingDirectory = Path.GetTempPath()
                }
            };
            sipp.OutputDataReceived += (s, e) => { };
            sipp.ErrorDataReceived += (s, e) => { };
            sipp.Start();
            sipp.BeginOutputReadLine();
            sipp.BeginErrorReadLine();
            return sipp;
        }

        /// <summary>
        /// A sipp scenario of tests/GalleMex.Tests/sip.
        /// </summary>
        internal static string Scenario(string name)
        {
            // The scenario files are looked for in a "sip" folder next to the test assembly.
            return "-sf " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sip", name);
        }

        internal static int ExitCode(Process sipp)
        {
            // A sipp still running after 20 seconds is killed; the second wait has no timeout, so
            // the process has ended before its exit code is read.
            if (!sipp.WaitForExit(20000))
                sipp.Kill();
            sipp.WaitForExit();
            return sipp.ExitCode;
        }
    }

    /// <summary>
    /// Calls placed and handled through the main window, Communicator and SoftPhone against the
    /// PBX (sipp) and the server stand-in.
    /// </summary>
    public class CallTests : CallTestBase
    {
        [Fact]
        public void ListShowsEachLineAndARowSelectsThatLineAlsoOfASecondAccount()
        {
            Assert.True(Com.AddTrackAccount("bob", "bob123", Harness.Server, false));
            try
            {
                Harness.OnUi(() => Form.ManageExit());
                // Bob's first line must be connected before the list is read.
                Assert.True(Harness.WaitFor(() => Com.GetAccounts()[1].GetVoipAccounts()[0].Phone.IsConnected));
                Form.AsyncUpdateEverything();

                var rows = Harness.OnUi(() => ((ListView)Harness.Field(Form, "lvAccounts")).Items.Cast<ListViewItem>()
                    .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
                // One row per line across both accounts, alice's 101 and 102 then bob's 201, each
                // joined from its columns as type|extension|state; the drop-down shows the two
                // lines of the selected phone.
                Assert.Equal(new[] { "BridaNix|101|Available", "BridaNix|102|Available", "BridaNix|201|Available" }, rows);
                Assert.Equal(new[] { "Line 1: Available", "Line 2: Available" }, DropDown());

                // Row 2 is bob's line, so a row selects a line of another account too.
                ClickRow(2);
                Form.AsyncUpdateEverything();
                Assert.Equal("201", Com.GetSelectedVoipAccount().Credentials.PublicPhoneExtension);

                ClickRow(1);
                Form.AsyncUpdateEverything();
                Assert.Equal("102", Com.GetSelectedVoipAccount().Credentials.PublicPhoneExtension);
            }
            finally
            {
                // Row 0 is selected again before bob's account is removed, so the selection does
                // not stay on a row that goes away.
                ClickRow(0);
                Harness.OnUi(() => Com.RemoveTrackAccount(Com.GetAccounts().FindIndex(a => a.Username == "bob")));
                Harness.OnUi(() => Form.ManageExit());
            }
        }

        [Fact]
        public void DigitsAndEnterPlaceABridaNixCallFromTheSelectorThatFilesACallLog()
        {
            var number = Number("5557301");
            SetDial("");
            Harness.OnUi(() => ((TabControl)Harness.Field(Form, "tabMain")).SelectedIndex = 0);
            Type(number);
            // Personal calls are on for 101, so Enter asks which kind of call.
            Form.BeginInvoke(new MethodInvoker(() => Click("frmCommunicator_KeyPress", new KeyPressEventArgs('\r'))));
            // Enter goes through BeginInvoke because it opens the call selector modally, which
            // would block; Harness.OpenForm waits for the selector, and btnSTCall_Click places the
            // call that is filed.
            Harness.Click(Harness.OpenForm<frmCallSelector>(), "btnSTCall_Click");

            Assert.True(Harness.WaitFor(() => Answered(Phone(0), 0)));
            Assert.Matches(@"^Line 1: In Call \(\d\d:\d\d\)$", DropDown()[0]);
            Assert.True(Harness.WaitFor(() => Phone(0).CallLogIDs[0] != -1));
            var log = Logs("alice", "alice123", 101).Single(l => l.CallLogID == Phone(0).CallLogIDs[0]);
            Assert.Equal(number, log.CallNumber);
            Assert.False(log.IncomingCall);
        }

        [Fact]
        public void AnsweredIncomingCallFilesAnIncomingLogAndTheCallersHangUpSavesTheRecentCall()
        {
            // Phone(1) is extension 102 and has its own recent-calls file named from phoneId; the
            // count of incoming call logs is taken before the call.
            var recentFile = string.Format(FilePaths.RecentCalls, Phone(1).phoneId);
            var before = Harness.ServerRequests("IncomingCall=True, ");
            // sipp's -d 1000 makes the caller pause one second after the answer before hanging up.
            var caller = Caller(Phone(1), "-d 1000");

            Harness.Click(Harness.OpenForm<frmIncomingCall>(), "btnAnswer_Click");

            Assert.Equal(0, ExitCode(caller));
            // Filed, then deleted at the hang-up as shorter than the line's minimum.
            Assert.True(Harness.WaitFor(() => Harness.ServerRequests("IncomingCall=True, ") == before + 1));
            // The caller's hang-up writes an INCOMING entry to the phone's recent-calls file.
            Assert.True(Harness.WaitFor(() => File.Exists(recentFile) && File.ReadAllText(recentFile).Contains("INCOMING")));
        }

        [Fact]
        public void IncomingCallRejectedOrWhileUnavailableIsBusyAndOneCancelledWhileRingingIsMissed()
        {
            var recentFile = string.Format(FilePaths.RecentCalls, Phone(1).phoneId);
            var caller = Caller(Phone(1), "", Scenario("caller-busy.xml"));
            // The first call is rejected in the incoming-call dialog; the second rings while alice
            // is unavailable and gets no dialog.
            Harness.Click(Harness.OpenForm<frmIncomingCall>(), "btnReject_Click");
            Assert.Equal(0, ExitCode(caller));

            Alice.SwapAvailability(false);
            Assert.Equal(0, ExitCode(Caller(Phone(1), "", Scenario("caller-busy.xml"))));
            Alice.SwapAvailability(true);

            // MISSED entries are counted before the cancelled call, so only a new one passes the
            // wait.
            Func<int> missed = () => File.Exists(recentFile) ? Regex.Matches(File.ReadAllText(recentFile), "MISSED").Count : 0;
            var before = missed();
            Assert.Equal(0, ExitCode(Caller(Phone(1), "", Scenario("caller-cancels.xml"))));
            Assert.True(Harness.WaitFor(() => missed() == before + 1));
        }

        [Fact]
        public void PersonalCallFromTheArrowMenuFilesNoCallLog()
        {
            var number = Number("5557302");
            SetDial(number);
            Form.AsyncUpdateEverything();
            Click("PersonalMenuClick");

            Assert.True(Harness.WaitFor(() => Answered(Phone(0), 0)));
            // A second's wait after the answer gives any call log time to be filed before checking
            // that none was: the line's id stays -1 and the server has no log with this number.
            System.Threading.Thread.Sleep(1000);
            Assert.Equal(-1, Phone(0).CallLogIDs[0]);
            Assert.DoesNotContain(Logs("alice", "alice123", 101), l => l.CallNumber == number);
        }

        [Fact]
        public void CallButtonWithNoNumberPlacesNothing()
        {
            // A dial field of spaces counts as no number.
            SetDial("  ");
            Form.AsyncUpdateEverything();
            Click("btnCall2_Click");

            Assert.False(Phone(0).CallSessions[0].getSessionState());
            Assert.Equal("Line 1: Available", DropDown()[0]);
        }

        [Fact]
        public void HangUpAfterTheMinimumEndsTheCallLogAndUploadsTheRecordingUnderTheNumber()
        {
            var number = Number("5557305");
            SetDial(number);
            Form.AsyncUpdateEverything();
            Click("TrackMenuClick");
            // TrackMenuClick places the call that files a call log; its id is kept for matching
            // the requests below.
            Assert.True(Harness.WaitFor(() => Answered(Phone(0), 0) && Phone(0).CallLogIDs[0] != -1));
            var id = Phone(0).CallLogIDs[0];
            // Longer than the line's minimum call log length of 3 seconds.
            System.Threading.Thread.Sleep(3500);
            Form.AsyncUpdateEverything();
            Assert.Equal("Hang Up", ButtonText("btnCall"));
            Click("btnCall2_Click");

            // Exactly one ModifyCallLog setting DateEnd for this call log, and one
            // StoreCallRecording naming it with the dialled number in "Call[number][".
            Assert.True(Harness.WaitFor(() => Harness.ServerRequests("ModifyCallLog alice -> 0, call log " + id + ": DateEnd=") == 1));
            Assert.True(Harness.WaitFor(() => Harness.ServerRequests("StoreCallRecording alice -> 0, call log " + id + ", Call[" + number + "][") == 1));
        }

        [Fact]
        public void BlindTransferToATypedNumberRefersTheCallAway()
        {
            // Row 1 selects extension 102, which has no personal calls, so the call is placed
            // without the selector.
            ClickRow(1);
            Com.Call(Number("5557304"), true);
            Assert.True(Harness.WaitFor(() => Answered(Phone(1), 0)));

            // The contacts arrive on the thread that fetched them; the dialog comes up on the
            // window's own thread.
            Form.BeginInvoke(new MethodInvoker(() => Click("btnTransfer_Click")));
            var transfer = Harness.OpenForm<frmTransfer>();
            Assert.False(Harness.OnUi(() => transfer.InvokeRequired));
            Assert.Contains("Front Desk - 5551000", Harness.OnUi(() => ((ListBox)Harness.Field(transfer, "lstContacts")).Items.Cast<string>().ToArray()));
            // The number is typed into the dialog on its own thread through Invoke, and the
            // transfer button is then clicked.
            transfer.Invoke(new MethodInvoker(() => ((TextBox)Harness.Field(transfer, "txtNumber")).Text = "5551000"));
            Harness.Click(transfer, "btnTransfer_Click");

            // The PBX accepts the REFER and ends the call on this line.
            Assert.True(Harness.WaitFor(() => DropDown()[0] == "Line 1: Available"));
            Assert.False(Harness.OnUi(() => transfer.Visible));
        }

        [Fact]
        public void AttendedTransferOffersTheOtherBusyLineAndReplacesItsCall()
        {
            ClickRow(1);
            var first = Number("5557306");
            Com.Call(first, true);
            Assert.True(Harness.WaitFor(() => Answered(Phone(1), 0)));
            PickLine(1);
            Com.Call(Number("5557307"), true);
            Assert.True(Harness.WaitFor(() => Answered(Phone(1), 1)));
            Form.AsyncUpdateEverything();

            Form.BeginInvoke(new MethodInvoker(() => Click("btnTransfer_Click")));
            var transfer = Harness.OpenForm<frmTransfer>();
            var lines = (ListBox)Harness.Field(transfer, "lstLines");
            Assert.Equal(new[] { "Line 1: On Hold" }, Harness.OnUi(() => lines.Items.Cast<string>().Select(l => l.Split('(')[0].Trim()).ToArray()));
            transfer.Invoke(new MethodInvoker(() => lines.SelectedIndex = 0));
            Harness.Click(transfer, "btnAttended_Click");

            // The PBX accepts the REFER that replaces line 1's call, and ends the call on line 2.
            Assert.True(Harness.WaitFor(() => DropDown()[1] == "Line 2: Available"));
            Assert.True(Harness.WaitFor(() => File.ReadAllText(Harness.Field<string>(LogHelper.TransferLogger, "_filePath"))
                .Contains("Attended transfer to line 1 (" + first + "). Result: True")));
        }

        [Fact]
        public void InfoInACallShowsAMessageAndAVoicemailNotifyABalloon()
        {
            // The count of closed message boxes is taken before the call; the caller-events
            // scenario runs inside the answered call, and its message box closing raises the
            // count.
            var boxes = Harness.MessageBoxesClosed;
            var caller = Caller(Phone(1), "", Scenario("caller-events.xml"));

            Harness.Click(Harness.OpenForm<frmIncomingCall>(), "btnAnswer_Click");

            Assert.Equal(0, ExitCode(caller));
            Assert.True(Harness.WaitFor(() => Harness.MessageBoxesClosed > boxes));
            Assert.Contains(Harness.OnUi(() => Application.OpenForms.Cast<Form>().Select(f => f.Text).ToList()),
                text => text.EndsWith("\n2 new voicemail messages."));
        }

        [Fact]
        public void LostRegistrationReconnectsTheSavedAccounts()
        {
            // A copy of alice's second line settings is pointed at port 5062 with a new guid, so a
            // separate SIPAccount registers with the sipp registrar there, which then drops the
            // registration.
            var credentials = Services.Login("alice", "alice123", out _)[1];
            credentials.SipPort = 5062;
            credentials.VoipAccountGuid = Guid.NewGuid();
            var line = new SIPAccount(credentials, Harness.Server, Alice);
            var registrar = Sipp(Scenario("registrar-drops.xml") + " -i 127.0.0.1 -p 5062 -m 1 -nostdin");
            // RememberMe lets the reconnect sign alice in again from the saved accounts; the
            // sign-in count and the current window are kept to detect the new sign-in and the new
            // main window.
            Alice.RememberMe = true;
            var signIns = Harness.ServerRequests("GetVoipSettings alice");
            var form = Form;
            // Once sipp listens on the port (5062 is 13C6 in the kernel's table).
            Assert.True(Harness.WaitFor(() => File.ReadAllText("/proc/net/udp").Contains(":13C6 ")));
            try
            {
                line.Init();

                Assert.Equal(0, ExitCode(registrar));
                // Program.Reconnect shuts down, signs the saved accounts in again and runs anew.
                Assert.True(Harness.WaitFor(() => Harness.ServerRequests("GetVoipSettings alice") == signIns + 1));
                Assert.True(Harness.WaitFor(() => Com.MainForm != null && Com.MainForm != form));
                Assert.True(Harness.WaitFor(() => Alice.GetVoipAccounts().All(s => s.Phone.IsConnected)));
            }
            finally
            {
                // The extra line is shut down even when an assertion fails.
                line.ShutDown();
            }
        }

        [Fact]
        public void HoldMuteLineSwitchAndHangUpDuringACall()
        {
            ClickRow(1);
            Com.Call(Number("5557303"), true);
            Assert.True(Harness.WaitFor(() => Answered(Phone(1), 0)));

            Click("btnHold_Click");
            Assert.Equal("On Hold", ButtonText("btnHold"));
            Assert.StartsWith("Line 1: On Hold (", DropDown()[0]);
            Click("btnHold_Click");
            Assert.Equal("Hold", ButtonText("btnHold"));
            Assert.StartsWith("Line 1: In Call (", DropDown()[0]);

            Click("btnMute_Click");
            // The mute button's text flips between "UnMute" and "Mute".
            Assert.Equal("UnMute", ButtonText("btnMute"));
            Click("btnMute_Click");
            Assert.Equal("Mute", ButtonText("btnMute"));

            // Line 2 in the drop-down holds the call on line 1; line 1 again takes it back.
            PickLine(1);
            Assert.Equal(new[] { "On Hold", "Available" }, DropDown().Select(l => Regex.Match(l, @": ([^(]*)").Groups[1].Value.Trim()));
            PickLine(0);
            Assert.StartsWith("Line 1: In Call (", DropDown()[0]);

            Assert.Equal("Hang Up", ButtonText("btnCall"));
            Click("btnCall2_Click");
            Assert.Equal("Line 1: Available", DropDown()[0]);
        }
    }
}
