/*
 * Drives the signed-in program's main window by reaching its private controls and event handlers
 * through Harness, checking either what the user would see or the page the server returns for a
 * URL the program builds. Each test gets a fresh instance, but the Communicator, its accounts,
 * phones and settings carry over from test to test. Tests that place calls, switch lines or change
 * volume, settings or codecs put things back in finally blocks, so a failing assertion does not
 * leave the next test with a busy line or altered state. Helpers read list rows in screen order,
 * read the selected phone's line status, and hang up by waiting until the current line reads
 * "Available" again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalleMex.BridaNix_Connection;
using GalleMex.CallLogService;
using GalleMex.Controls;
using GalleMex.Forms;
using Xunit;

namespace GalleMex.Tests
{
    /// <summary>
    /// The main window's lists (My Call Logs, Recent Calls, Contacts), its BridaNix and Help menus,
    /// the speaker slider, the tray icon and the server's call requests, through the handlers the
    /// user's clicks run. Pages the program would open in the browser (which Mono cannot start
    /// here) are fetched from the server stand-in from the URL the program builds.
    /// </summary>
    public class ListsAndMenusTests : IDisposable
    {
        /// <summary>
        /// The shared program object: xunit builds a new instance for every test, and SignInAndRun
        /// returns the running Communicator while its main window is up and the default user is
        /// among its accounts.
        /// </summary>
        private readonly Communicator _com;

        public ListsAndMenusTests()
        {
            _com = Harness.SignInAndRun();
            // Program.Main runs Communicator.Init first, which SignInAndRun does not: set what Init sets.
            if (_com.version == null)
            {
                // A null version marks a Communicator that no earlier instance has set up, so this
                // block runs once per sign-in rather than once per test.
                _com.version = typeof(Communicator).Assembly.GetName().Version;
                Communicator.waveOutGetVolume(IntPtr.Zero, out uint ringer);
                // The cast binds before the division: only the low 16 bits of the waveOut volume
                // are kept, then scaled to 0..10, e.g. 0xFFFF gives 65535 / 6553 = 10 and 0x7FFD
                // gives 32765 / 6553 = 5.
                GlobalSettings.Get().RingerVolume = (ushort)ringer / 6553;
                _com.SaveSettings(GlobalSettings.Get());
            }
        }

        /// <summary>
        /// Tests switch to other tabs; returning to Dial after each one keeps a test's tab choice
        /// from carrying into the next.
        /// </summary>
        public void Dispose()
        {
            SelectTab("tabDial");
        }

        private frmCommunicator Main => _com.MainForm;
        private BridaNixAccount Alice => _com.SelectedTrackAccount;
        /// <summary>
        /// Read anew on each use, so once a test changes the selected line account (as the
        /// PlaceCall test does), this names the new account's phone.
        /// </summary>
        private SoftPhone Phone => _com.GetSelectedVoipAccount().Phone;

        private void SelectTab(string tab)
        {
            // Both the TabControl and the page are found by field name; setting SelectedTab on the
            // UI thread changes the tab as the user's click would.
            Harness.OnUi(() => ((TabControl)Harness.Field(Main, "tabMain")).SelectedTab = (TabPage)Harness.Field(Main, tab));
        }

        /// <summary>
        /// The rows of a list top to bottom, as the user sees them.
        /// </summary>
        private List<HyperListItemBase> Rows(string list)
        {
            // Sorting by Top gives screen order rather than the order the rows sit in the items
            // collection.
            return Harness.OnUi(() => ((HyperList)Harness.Field(Main, list)).items.OrderBy(r => r.Top).ToList());
        }

        private static string Text(Control row, string label)
        {
            return Harness.OnUi(() => ((Control)Harness.Field(row, label)).Text);
        }

        private string LineStatus(int line)
        {
            // Indexed by line number on the currently selected phone; the returned text is
            // compared by prefix in most tests since it can carry more after "In Call" or "On
            // Hold".
            return Phone.GetLineStatuses(false)[line].LineStatus;
        }

        private void HangUp()
        {
            Harness.OnUi(() => _com.HangUp());
            // Waits up to the default 15 seconds; a line that never frees fails the test here
            // instead of leaving it busy for the next one.
            Assert.True(Harness.WaitFor(() => LineStatus(Phone.currentLine) == "Available"));
        }

        /// <summary>
        /// Every sign-in of a user polls the same heartbeat queue on the server, and other test runs
        /// share the server, so a notification may go to another sign-in: ask again until this
        /// program has acted on one.
        /// </summary>
        private static bool AskUntil(Action ask, Func<bool> done)
        {
            // Ten rounds of 2.5 seconds each give the program up to about 25 seconds to act before
            // this reports false.
            for (var i = 0; i < 10; i++)
            {
                ask();
                if (Harness.WaitFor(done, 2500))
                    return true;
            }
            return false;
        }

        private static string Fetch(string url)
        {
            Assert.StartsWith(Harness.Server, url);
            // The URL must begin with the server's base address; that prefix is cut off because
            // Harness.Get puts it back, so Server + "p" is fetched as "p".
            return Harness.Get(url.Substring(Harness.Server.Length));
        }

        [Fact]
        public void MyCallLogsListsTheWeeksLogsAndEditBuildsTheLogsPage()
        {
            SelectTab("tabMyCallLogs");

            // Waits up to 15 seconds for the list to hold this row before reading the rows once
            // for the checks below.
            Assert.True(Harness.WaitFor(() => Rows("hlMyCallLogs").Any(r => Text(r, "lblSubject") == "Call from 5551002")));
            var rows = Rows("hlMyCallLogs");
            var logs = rows.Select(r => (CallLogInfo)Harness.Field(r, "_log")).ToList();
            // DateStart is turned to UTC before the comparison, so a log more than a day old shows
            // that the list reaches back beyond today.
            Assert.Contains(logs, l => l.Subject == "Call with 5551001" && l.DateStart.ToUniversalTime() < DateTime.UtcNow.AddDays(-1));
            Assert.DoesNotContain(logs, l => l.CallLogID == 3); // bob's, the data's third log
            var row = rows.First(r => Text(r, "lblSubject") == "Call from 5551002");
            Assert.Equal("5551002", Text(row, "lblCallNumber"));

            // The row's Edit hands its log id to MyCallLogsEdit, which opens this URL.
            var id = ((CallLogInfo)Harness.Field(row, "_log")).CallLogID.ToString();
            // BuildTrackUrl fills the %CALLLOGID% placeholder with the row's id, the same
            // substitution the Edit button's handler relies on.
            var page = Fetch(Alice.BuildTrackUrl(TrackUrl.EditCallLog, new Dictionary<string, string> { { "%CALLLOGID%", id } }));
            Assert.Contains("Handshake valid: signed in as alice", page);
            Assert.Contains("<h2>Call log " + id + "</h2>", page);
            Assert.Contains("Subject: Call from 5551002", page);
        }

        [Fact]
        public void RecentCallsShowNewestFirstAndRedial()
        {
            // Two calls in order make the second one the newest, so it should head the list.
            foreach (var number in new[] { "5557011", "5557012" })
            {
                Harness.OnUi(() => _com.Call(number, true));
                Assert.StartsWith("In Call", LineStatus(Phone.currentLine));
                HangUp();
            }

            SelectTab("tabRecentCalls");
            var rows = Rows("hlRecentCalls");
            Assert.Equal(new[] { "5557012", "5557011" }, rows.Take(2).Select(r => Text(r, "lblNumber")));
            // The date label is parsed in local time and must fall within the two minutes before
            // now.
            Assert.InRange(DateTime.Parse(Text(rows[0], "lblDate")), DateTime.Now.AddMinutes(-2), DateTime.Now);
            // Both calls are hung up at once, so the duration label must read under ten seconds.
            Assert.Matches(@"^00:0\d$", Text(rows[0], "lblDuration"));
            // Images are compared by their pixels, since two Image objects loaded separately are
            // not equal as objects even with the same picture.
            Assert.Equal(Pixels(Properties.Resources.Outgoing), Harness.OnUi(() => Pixels(((PictureBox)Harness.Field(rows[0], "picType")).Image)));

            // The second row is the older call, so redialling it must reach 5557011.
            Harness.Click(rows[1], "btnCall_Click");
            Assert.StartsWith("In Call", LineStatus(Phone.currentLine));
            Assert.Equal("5557011", Phone.GetPhoneNumberForLine(Phone.currentLine));
            HangUp();
        }

        private static string Pixels(Image image)
        {
            // Pixels are read row by row: index i maps to x = i % width and y = i / width, so in a
            // 16-pixel-wide image i = 17 is (1, 1); each pixel adds eight hex digits.
            var bitmap = new Bitmap(image);
            return string.Concat(Enumerable.Range(0, bitmap.Width * bitmap.Height).Select(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).ToArgb().ToString("x8")));
        }

        [Fact]
        public void ContactsListTheServersContactsAndDial()
        {
            SelectTab("tabContacts");

            // The contacts arrive from the server, so the test waits for at least three rows
            // before checking their order.
            Assert.True(Harness.WaitFor(() => Rows("hlContacts").Count >= 3));
            var rows = Rows("hlContacts");
            Assert.Equal(new[] { "Front Desk 5551000", "Carol Field 5551001", "Dan Moss 5551002" },
                rows.Select(r => Text(r, "lblName") + " " + Text(r, "lblPhoneNumber")));

            // The third row is the last of the three expected contacts.
            Harness.Click(rows[2], "btnCall_Click");
            Assert.StartsWith("In Call", LineStatus(Phone.currentLine));
            Assert.Equal("5551002", Phone.GetPhoneNumberForLine(Phone.currentLine));
            HangUp();
        }

        [Fact]
        public void AContactsCallDuringACallDialsOnTheFreeLine()
        {
            Harness.OnUi(() => _com.Call("5557031", true));
            var phone = Phone;
            try
            {
                SelectTab("tabContacts");
                Assert.True(Harness.WaitFor(() => Rows("hlContacts").Count >= 3));
                Harness.Click(Rows("hlContacts")[1], "btnCall_Click");

                Assert.Equal(1, phone.currentLine);
                Assert.Equal("5551001", phone.GetPhoneNumberForLine(1));
                Assert.StartsWith("On Hold", LineStatus(0));
            }
            finally
            {
                HangUp();
                Harness.OnUi(() => phone.ChangeLine(0));
                HangUp();
            }
        }

        [Fact]
        public void BridaNixMenuPagesAcceptTheHandshakeAndAvailabilityTurnsEveryLine()
        {
            // Open and New Call Log open these URLs, built as their handlers build them.
            Assert.Contains("Handshake valid: signed in as alice", Fetch(Alice.BuildTrackUrl(TrackUrl.Login)));
            // The group and agent placeholders are filled from the selected line account and the
            // signed-in user, as New Call Log fills them.
            var newLog = Fetch(Alice.BuildTrackUrl(TrackUrl.AddCallLog, new Dictionary<string, string>
                { { "%GROUPID%", _com.GetSelectedVoipAccount().Credentials.DefaultGroupID.ToString() }, { "%AGENTID%", Alice.UserId } }));
            Assert.Contains("Handshake valid: signed in as alice", newLog);
            Assert.Contains("<h2>New call log</h2>", newLog);
            Assert.Contains("<li>group: 1</li><li>agent: 101</li><li>VoipMode: true</li>", newLog);

            // The server is out while the handshake is due: the heartbeat cannot build its URL,
            // and goes on once the server answers again.
            var services = Harness.Field<BridaNixServices>(Alice, "Services");
            services.Init("http://127.0.0.1:9/");
            // Setting lastShook to DateTime.MinValue makes the handshake due at once, while the
            // services point elsewhere.
            typeof(BridaNixAccount).GetField("lastShook", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Alice, DateTime.MinValue);
            // Gives the heartbeat time to try the handshake and fail before the real address is
            // restored.
            Thread.Sleep(1500);
            services.Init(Harness.Server);

            try
            {
                // Repeated up to ten times until every line shows the status; the finally block
                // brings the lines back to Available even if this check fails.
                Assert.True(AskUntil(() => Harness.Click(Main, "unavailableToolStripMenuItem_Click"), () => EveryLine("Unavailable")));
            }
            finally
            {
                Assert.True(AskUntil(() => Harness.Click(Main, "availableToolStripMenuItem_Click"), () => EveryLine("Available")));
            }
        }

        /// <summary>
        /// The account list's status column, and every line of every phone (as the line drop-down
        /// and the tray menu list them), shows this status.
        /// </summary>
        private bool EveryLine(string status)
        {
            // Column 2 of each account row holds the status; the second half checks every line of
            // every line account of every account.
            return Harness.OnUi(() => ((ListView)Harness.Field(Main, "lvAccounts")).Items.Cast<ListViewItem>().All(i => i.SubItems[2].Text == status)
                && _com.GetAccounts().SelectMany(a => a.GetVoipAccounts()).SelectMany(l => l.GetLineStatuses()).All(l => l.LineStatus == status));
        }

        [Fact]
        public void PlaceCallFromTheServerOffersTheLinesAndCallsWithALog()
        {
            frmVoipSelector selector = null;
            // Each round asks the server to send a PlaceCall notification; the dialog counts only
            // if its _account field refers to this test's account object.
            Assert.True(AskUntil(() => Harness.Get("notify?user=alice&type=PlaceCall&number=5557014"),
                () => (selector = Harness.OnUi(() => Application.OpenForms.OfType<frmVoipSelector>().FirstOrDefault(f => Harness.Field(f, "_account") == Alice))) != null));
            var lines = (ListBox)Harness.Field(selector, "lstLines");
            // One entry per line account of the account, in their order.
            Assert.Equal(new[] { "BridaNix +1 5550101x101", "BridaNix +1 5550102x102" }, Harness.OnUi(() => lines.Items.Cast<string>().ToArray()));

            try
            {
                // Choosing the second entry must make the line account with extension 102 the
                // selected one.
                Harness.OnUi(() => lines.SelectedIndex = 1);
                Harness.Click(selector, "btnCall_Click");

                Assert.Equal("102", _com.GetSelectedVoipAccount().Credentials.PublicPhoneExtension);
                Assert.StartsWith("In Call", LineStatus(Phone.currentLine));
                Assert.Equal("5557014", Phone.GetPhoneNumberForLine(Phone.currentLine));
                // The call log's id lands on the line (CallLogCreated), which opens this page.
                Assert.True(Harness.WaitFor(() => Phone.CallLogIDs[Phone.currentLine] != -1));
                var id = Phone.CallLogIDs[Phone.currentLine].ToString();
                Assert.Contains("Subject: Call with 5557014",
                    Fetch(Alice.BuildTrackUrl(TrackUrl.EditCallLog_AutoCreated, new Dictionary<string, string> { { "%CALLLOGID%", id } })));
            }
            finally
            {
                HangUp();
                // Switches back to the first line account so later tests find the phone they
                // expect.
                Harness.OnUi(() => Alice.SetSipAccount(0));
            }
        }

        [Fact]
        public void SpeakerSliderSetsEveryPhonesVolume()
        {
            var slider = (TrackBar)Harness.Field(Main, "tbSpeakerVolume");
            var before = GlobalSettings.Get().PlaybackVolume;
            try
            {
                // Setting Value alone runs no handler, so the Scroll handler is then invoked as a
                // drag of the slider would.
                Harness.OnUi(() => slider.Value = 77);
                Harness.Click(Main, "tbSpeakerVolume_Scroll");

                Assert.All(_com.GetAccounts().SelectMany(a => a.GetVoipAccounts()),
                    line => Assert.Equal(77, (int)Harness.Field(Harness.Field(line.Phone, "_core"), "_speakerVolume")));
                Assert.Equal(77, GlobalSettings.Get().PlaybackVolume);
            }
            finally
            {
                // Puts back the volume read before the test and runs the handler again so the
                // phones get it too.
                Harness.OnUi(() => slider.Value = before);
                Harness.Click(Main, "tbSpeakerVolume_Scroll");
            }
        }

        [Fact]
        public void SettingsOkSavesTheSettingsFileAndSendsThemToThePhones()
        {
            var before = GlobalSettings.Get();
            Harness.Click(Main, "settingsToolStripMenuItem_Click");
            var settings = Harness.OpenForm<frmSettings>();
            try
            {
                Harness.OnUi(() =>
                {
                    ((CheckBox)Harness.Field(settings, "chkAEC")).Checked = false;
                    ((CheckBox)Harness.Field(settings, "chkOnTop")).Checked = true;
                    ((TrackBar)Harness.Field(settings, "tbMicVolume")).Value = 123;
                    ((TrackBar)Harness.Field(settings, "tbRingerVolume")).Value = 5;
                });
                // OK must write the file, pass the values to every phone core and hide the dialog;
                // the checks below cover each of these.
                Harness.Click(settings, "btnOk_Click");

                var file = File.ReadAllText(FilePaths.Settings);
                Assert.Contains("<AEC>False</AEC>", file);
                Assert.Contains("<RecordingVolume>123</RecordingVolume>", file);
                Assert.Contains("<AlwaysOnTop>True</AlwaysOnTop>", file);
                Assert.All(_com.GetAccounts().SelectMany(a => a.GetVoipAccounts()).Select(line => Harness.Field(line.Phone, "_core")), core =>
                {
                    Assert.Equal(PortSIP.EC_MODES.EC_NONE, Harness.Field(core, "_ecMode"));
                    Assert.Equal(123, Harness.Field(core, "_micVolume"));
                });
                Communicator.waveOutGetVolume(IntPtr.Zero, out uint ringer);
                // Matches the constructor's scale in reverse: ringer 5 becomes 5 × 6553 = 32765 =
                // 0x7FFD, written to both the low and the high word.
                Assert.Equal(0x7FFD7FFDu, ringer);
                Assert.True(Harness.OnUi(() => Main.TopMost));
                Assert.False(Harness.OnUi(() => settings.Visible));

                // Saved on a machine with no microphone, the playback device still reads back.
                GlobalSettings.Get().SelectedRecordingDevice = "";
                // An empty recording device is saved and read back to show that loading still
                // fills the playback device.
                GlobalSettings.SaveSettings();
                GlobalSettings.LoadSettings();
                Assert.Equal("Default playback device", GlobalSettings.Get().SelectedPlaybackDevice);
            }
            finally
            {
                // Saves the settings read before the test and pushes them to the phones, then
                // clears TopMost, which the saved settings do not reset on the window.
                _com.SaveSettings(before);
                _com.PublishSettingsToPhones();
                Harness.OnUi(() => Main.TopMost = false);
            }
        }

        [Fact]
        public void CodecsOkSavesTheOrderForTheNextStartAndDefaultRestoresIt()
        {
            // Loads the saved codec order first, so the expected list below starts from the file's
            // state.
            CodecSettings.LoadSettings();
            Harness.Click(Main, "settingsToolStripMenuItem_Click");
            var settings = Harness.OpenForm<frmSettings>();
            try
            {
                Harness.Click(settings, "btnCodecs_Click");
                var codecs = Harness.OpenForm<frmSettings_Codecs>();
                var enabled = (ListBox)Harness.Field(codecs, "lstCodecsEnabled");
                var available = (ListBox)Harness.Field(codecs, "lstCodecsAvailable");
                var expected = CodecSettings.Get().enabledCodecs.Select(c => c.name).ToList();
                // With enabled [A, B, C] and first available X: swapping the first two gives [B,
                // A, C], adding X gives [B, A, C, X], and dropping the head gives [A, C, X]. This
                // needs at least two enabled and one available codec.
                expected.Reverse(0, 2);
                expected.Add(CodecSettings.Get().availableCodecs[0].name);
                expected.RemoveAt(0);

                // Lower the first, enable the first available one, disable the one now on top.
                Harness.OnUi(() => enabled.SelectedIndex = 0);
                Harness.Click(codecs, "btnLower_Click");
                Harness.OnUi(() => available.SelectedIndex = 0);
                Harness.Click(codecs, "btnRight_Click");
                Harness.OnUi(() => enabled.SelectedIndex = 0);
                Harness.Click(codecs, "btnLeft_Click");
                Harness.Click(codecs, "btnOK_Click");

                // As the next start reads them.
                CodecSettings.LoadSettings();
                Assert.Equal(expected, CodecSettings.Get().enabledCodecs.Select(c => c.name));

                Harness.Click(settings, "btnCodecs_Click");
                codecs = Harness.OpenForm<frmSettings_Codecs>();
                Harness.Click(codecs, "btnDefault_Click");
                Harness.Click(codecs, "btnOK_Click");
                CodecSettings.LoadSettings();
                // Default must bring back the five codecs in this order, whatever order the first
                // part saved.
                Assert.Equal(new[] { "PCMU", "PCMA", "G722", "G729", "G723" }, CodecSettings.Get().enabledCodecs.Select(c => c.name));
            }
            finally
            {
                // Closing the settings dialog in finally keeps OpenForm in later tests from
                // finding this one.
                Harness.OnUi(() => settings.Close());
            }
        }

        [Fact]
        public async Task HelpAboutShowsTheVersionAndTopicsBuildsTheHelpPage()
        {
            // Read while the box is up, before the user closes it.
            var shown = Task.Run(() =>
            {
                // Polls every 5 ms for up to 5 seconds, quicker than Harness's closer, which wakes
                // every 300 ms, so the text is read before the box goes; null means no box
                // appeared.
                for (var end = DateTime.Now.AddSeconds(5); DateTime.Now < end; Thread.Sleep(5))
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                        return (string)Harness.Field(box, "msgbox_text");
                }
                return null;
            });
            // The watcher is started first so it is already looking when the handler shows the
            // box.
            Harness.Click(Main, "aboutToolStripMenuItem_Click");

            Assert.Equal("BridaNix Communicator 1.0.0.0\n© 2003-" + DateTime.Now.Year + " EvbeDex Inc.\nhttp://www.evbedex.example", await shown);
            Assert.Contains("BridaNix Communicator help", Fetch(Alice.BuildTrackUrl(TrackUrl.Help)));
        }

        [Fact]
        public void TrayIconShowsTheWindowAndItsMenuSwitchesLines()
        {
            var icon = (NotifyIcon)Harness.Field(_com, "_icon");
            Assert.True(icon != null && icon.Visible);
            Harness.OnUi(() => Main.Hide());
            // Invoked on the program object, which owns the icon, rather than on the window.
            Harness.Click(_com, "_icon_Click");
            Assert.True(Harness.OnUi(() => Main.Visible));

            // The Popup handler fills the tray menu; it gets the menu itself as sender, as a real
            // popup would pass it.
            Harness.Click(_com, "ContextMenu_Popup", sender: icon.ContextMenu);
            var menu = icon.ContextMenu.MenuItems.Cast<MenuItem>().ToList();
            // The first items are one per account, in the order GetAccounts returns them, followed
            // by the fixed items.
            Assert.Equal(new[] { "-", "Settings", "Accounts", "-", "Exit" }, menu.Skip(_com.GetAccounts().Count).Select(m => m.Text));
            var account = menu[_com.GetAccounts().IndexOf(Alice)];
            Assert.Equal("alice", account.Text);
            Assert.Equal(new[] { "+1 5550101x101", "+1 5550102x102" }, account.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            // The second line account's submenu lists one item per line with its status.
            Assert.Equal(new[] { "Line 1: Available", "Line 2: Available" }, account.MenuItems[1].MenuItems.Cast<MenuItem>().Select(m => m.Text));

            var phone = Alice.GetVoipAccounts()[1].Phone;
            try
            {
                Harness.Click(_com, "Line_Click", sender: account.MenuItems[1].MenuItems[1]);
                Assert.Equal(1, phone.currentLine);
            }
            finally
            {
                Harness.OnUi(() => phone.ChangeLine(0));
            }
        }

        [Fact]
        public void ToastPoolReusesAClosedToastAndKeepsTheOthers()
        {
            var notifier = _com.Notifier;
            // The notifier's fixed array of toast windows; reuse is checked by watching the same
            // window object change its ID.
            var toasts = (frmIncomingCall[])Harness.Field(notifier, "_notifications");
            var phone = Alice.GetVoipAccounts()[0].Phone.phoneId;
            Guid first = Guid.NewGuid(), second = Guid.NewGuid(), third = Guid.NewGuid();
            // Each ring shows a toast for the same phone and number, told apart only by the call's
            // Guid.
            Action<Guid> ring = call => notifier.AddNotification("Incoming call", 0, phone, "", "BridaNix", "+1 5550101x101", call, "5557021");
            try
            {
                ring(first);
                ring(second);
                // Single also checks that exactly one toast carries this call's Guid.
                var firstToast = toasts.Single(t => t.ID == first);
                notifier.RemoveNotificationByGuid(first);
                Assert.False(Harness.OnUi(() => firstToast.Visible));

                ring(third);
                // The third call must take over the closed toast rather than a new slot or the one
                // still showing the second call.
                Assert.Equal(third, firstToast.ID);
                Assert.True(Harness.OnUi(() => firstToast.Visible && toasts.Single(t => t.ID == second).Visible));
            }
            finally
            {
                // Removes both calls still showing so later tests start with no toast up.
                notifier.RemoveNotificationByGuid(second);
                notifier.RemoveNotificationByGuid(third);
            }
        }
    }
}
