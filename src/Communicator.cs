/*
 * Keeps one shared controller for the phone client. It holds the loaded accounts, the index of the
 * selected one, the tray icon, the sound player and the global settings. Call, hang-up, dial, hold
 * and mute requests from the UI are forwarded to whichever account SelectedAccount points at. The
 * expected sequence is Get, then Init to load settings and log accounts in, then Run to show the
 * main form and start the background refresh loop, and finally ShutDown to save accounts and
 * settings and release everything. Accounts marked Remember me are kept between runs in an XML
 * file that LoadAccounts and SaveAccounts read and write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using GalleMex.Data;
using GalleMex.Delegates;
using GalleMex.Forms;
using GalleMex.Logging;
using GalleMex.BridaNix_Connection;
using Version = System.Version;

namespace GalleMex
{
    internal class Communicator
    {
        /// <summary>
        /// Guards only the lazy creation of the single instance in Get.
        /// </summary>
        private static readonly object LockObj = new object();
        private static Communicator _communicator;
        /// <summary>
        /// Serialises loading, saving, adding and removing of _accounts; the other members read the
        /// list without taking this lock.
        /// </summary>
        private readonly object _accountObj = new object();
        private CodecSettings CodecSettings;

        /// <summary>
        /// Index into _accounts; every call that acts on "the selected account" indexes with it, so
        /// it must stay below _accounts.Count.
        /// </summary>
        public int SelectedAccount;
        /// <summary>
        /// Maps a phone id to its SoftPhone; this class only reads it, in AnswerOnLine and
        /// RejectOnLine.
        /// </summary>
        public Dictionary<Guid, SoftPhone> PhoneIDLookup = new Dictionary<Guid, SoftPhone>();
        private List<BridaNixAccount> _accounts;
        /// <summary>
        /// Invoked by the tray Exit item and when the login dialog is cancelled after the last
        /// account is removed; also handed to the main form in Run.
        /// </summary>
        public ExitDelegate _exitWorker;
        private NotifyIcon _icon;
        private ToastNotifier _notifier;
        private GlobalSettings _settings;
        private SoundHandler _sounds;
        private Thread _refreshWorker;
        public Version version;

        /// <summary>
        /// Private so that Get is the only way to obtain an instance.
        /// </summary>
        private Communicator()
        {
        }
        public BridaNixAccount SelectedTrackAccount
        {
            // Throws if _accounts is null (before Init or after ShutDown) or if SelectedAccount is
            // out of range.
            get { return _accounts[SelectedAccount]; }
        }
        private SoundHandler Sounds
        {
            // Created and initialised on first use, so sound calls made before Init still get a
            // working player.
            get
            {
                if (_sounds != null) return _sounds;
                _sounds = new SoundHandler();
                _sounds.Init();
                return _sounds;
            }
        }
        public ToastNotifier Notifier => _notifier ?? (_notifier = new ToastNotifier());
        public frmCommunicator MainForm { get; private set; }

        public static Communicator Get()
        {
            // The lock makes sure that two threads calling Get at the same time end up with the
            // same single instance.
            lock (LockObj)
            {
                if (_communicator == null)
                {
                    LogHelper.CommunicatorLogger.Add("Creating Communicator Object", LogLevels.Normal);
                    LogHelper.CommunicatorLogger.Flush();

                    _communicator = new Communicator();
                }
            }
            return _communicator;
        }
        public void AlertBubble(string message)
        {
            // Does nothing until InitIcon has created the tray icon, and again after ShutDown
            // disposes it.
            if (_icon != null)
            {
                _icon.ShowBalloonTip(3000, "Voice Mail Messages", message, ToolTipIcon.None);
            }
        }
        public void ShowTrackCallForm(string number, BridaNixAccount account)
        {
            // Opened non-modally, so the caller returns right away.
            var selector = new frmVoipSelector(number, account);
            selector.Show();
        }
        /// <summary>
        /// Runs on the refresh thread every 500 ms; the catch keeps a failure from ending that
        /// endless loop.
        /// </summary>
        private void AsyncUpdateControls()
        {
            try
            {
                // MainForm is set to null by ShutDown, so the refresh thread goes idle between a
                // shutdown and the next Run instead of touching a disposed form.
                if (MainForm != null)
                {
                    MainForm.AsyncUpdateEverything();
                }

            }
            catch (Exception ex)
            {
                LogHelper.ErrorLogger.Add("AsyncUpdateControls: " , LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(ex);
                LogHelper.ErrorLogger.Flush();
            }
        }

        /// <summary>
        /// The packed volume value is read in Init with hwo as IntPtr.Zero; only its low 16 bits
        /// are used there.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "waveOutGetVolume")]
        public static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);
        [DllImport("winmm.dll", EntryPoint = "waveOutSetVolume")]
        public static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);
        public void UpdateLineAvail(BridaNixAccount accnt)
        {
            // Only display the new info (ie: don`t bother updated accounts we arn`t using).
            if (accnt == SelectedTrackAccount)
            {
                Debugging.Checkpoint();
                // Invoke blocks the caller until the delegate has run on the UI thread, so this
                // method can be called from any thread.
                MainForm.Invoke(
                    new MethodInvoker(
                        () =>
                        {
                            // Protect against the window being distroyed and causing issues.
                            try
                            {
                                 MainForm.SetLineDropDown();
                            }
                            catch (Exception ex)
                            {
                                LogHelper.ErrorLogger.Add("UpdateLineAvail", LogLevels.Normal);
                                LogHelper.ErrorLogger.AddException(ex);
                                LogHelper.ErrorLogger.Flush();
                            }
                        }));
                Debugging.Checkpoint();
            }
        }

        /// <summary>
        /// true starts the incoming ring and false stops it; AlertOutgoing follows the same pattern
        /// for the outgoing tone.
        /// </summary>
        public void AlertIncoming(bool play)
        {
            if (play)
            {
                Sounds.PlayIncoming();
            }
            else
            {
                Sounds.StopIncoming();
            }
        }

        public void IncOut()
        {
            Sounds.IncOutPlay();
        }
        public void AlertOutgoing(bool play)
        {
            if (play)
            {
                Sounds.PlayOutGoing();
            }
            else
            {
                Sounds.StopOutGoing();
            }
        }

        public int Init()
        {
            try
            {

                LogHelper.CommunicatorLogger.Add("Initializing Communicator Object", LogLevels.Normal);
                LogHelper.CommunicatorLogger.Flush();
                version = Assembly.GetExecutingAssembly().GetName().Version;
                
                // Codec settings are loaded before anything else so that accounts initialised
                // later in this method can use them.
                CodecSettings.LoadSettings();
                CodecSettings = CodecSettings.Get();

                GlobalSettings.LoadSettings();
                _settings = GlobalSettings.Get();

                uint vol;
                waveOutGetVolume(IntPtr.Zero, out vol);
                // Keeps the low 16 bits of the packed value. Integer division by 6553 maps
                // 0..65535 onto 0..10; for example, 65535 gives 10 and 32768 gives 5.
                ushort CalcVol = (ushort)(vol & 0x0000ffff);
                _settings.RingerVolume = (CalcVol / 6553);
                // Saved straight away so the ringer level read from the system is kept even if a
                // later step throws.
                GlobalSettings.SaveSettings();

                LoadAccounts();
                var loggedInCount = 0;
                var removeList = new List<BridaNixAccount>();
                foreach (var account in _accounts)
                {
                    // Each account receives the total number of loaded accounts. Accounts whose
                    // Init fails are collected here and removed afterwards, because removing from
                    // a List while enumerating it throws InvalidOperationException.
                    if (account.Init(_accounts.Count))
                    {
                        loggedInCount++;
                    }
                    else
                    {
                        removeList.Add(account);
                    }
                }

                foreach (var account in removeList)
                {
                    _accounts.Remove(account);
                }

                // These replace any notifier or sound player already made lazily through Notifier
                // or Sounds, without shutting the earlier ones down.
                _notifier = new ToastNotifier();
                _sounds = new SoundHandler();
                _sounds.Init();
                // The caller gets the number of accounts that logged in; 0 means none did or that
                // an exception was logged.
                return loggedInCount;
            }
            catch (Exception ex)
            {
                LogHelper.ErrorLogger.Add("Communicator - Init: " , LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(ex);
                LogHelper.ErrorLogger.Flush();
                return 0;
            }
        }

        public void ShutDown()
        {
            try
            {
                LogHelper.CommunicatorLogger.Add("Shutting Down Communicator Object" , LogLevels.Normal);

                //Write the accounts to a file so the user doesn`t have to re-sign in each time.
                SaveAccounts();
                GlobalSettings.SaveSettings();

                if (MainForm != null)
                {
                    MainForm.HardShutdown();
                    MainForm = null;
                }

                if (_accounts != null)
                {
                    foreach (var account in _accounts)
                    {
                        account.Shutdown();
                    }
                    _accounts.Clear();
                    _accounts = null;
                }

                if (_icon != null)
                {
                    _icon.Visible = false;
                    // Handlers are detached before Dispose so that the menu cannot call back into
                    // this object after teardown.
                    _icon.Click -= _icon_Click;
                    _icon.ContextMenu.Popup -= ContextMenu_Popup;
                    _icon.Dispose();
                    _icon = null;
                }

                if (_notifier != null)
                {
                    _notifier.Shutdown();
                    _notifier = null;
                }

                if (_sounds != null)
                {
                    _sounds.Shutdown();
                    _sounds = null;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ErrorLogger.Add("Communicator - Shutdown: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(ex);
                LogHelper.ErrorLogger.Flush();
            }
        }

        public void SaveSettings(GlobalSettings newSettings)
        {
            // Replaces both the cached copy and the shared copy, then writes to disk, so all three
            // agree.
            _settings = newSettings;
            GlobalSettings.SetSettings(newSettings);
            GlobalSettings.SaveSettings();
        }

        public void PublishSettingsToPhones()
        {
            // Every phone of every account gets the settings, but audio devices are set only on
            // the selected account's active phone.
            foreach (var account in _accounts)
            {
                foreach (var phone in account.GetVoipAccounts())
                {
                    phone.SetSettings();
                }
            }

            //Set the devices on the currently logged in phone only
            if (SelectedTrackAccount != null)
            {
                SelectedTrackAccount.GetSelectedVoipAccount().SetDevices(_settings.PlaybackDeviceIndex, _settings.RecordingDeviceIndex);
            }
        }
        public void GetDevices(out List<string> recording , out List<string> playback)
        {
            // Both lists come from the selected account only.
            _accounts[SelectedAccount].GetDevices(out recording, out playback);
        }
        public SIPAccount GetSelectedVoipAccount()
        {
            return _accounts[SelectedAccount].GetSelectedVoipAccount();
        }
        public void InitIcon()
        {
            try
            {
                _icon = new NotifyIcon();
                // The manifest resource name must match the embedded icon's namespace and path; if
                // it is not found the stream is null and the icon is left without an image.
                using (var iconStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("GalleMex.Images.icon.ico"))
                {
                    if (iconStream != null)
                    {
                        _icon.Icon = new Icon(iconStream);
                    }
                }

                _icon.Visible = true;
                // Starts with an empty menu; ContextMenu_Popup fills it each time it opens.
                _icon.ContextMenu = new ContextMenu();
                _icon.Click += _icon_Click;
                _icon.ContextMenu.Popup += ContextMenu_Popup;
            }
            catch (Exception ex)
            {
                LogHelper.ErrorLogger.Add("Communicator - InitIcon: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(ex);
                LogHelper.ErrorLogger.Flush();
            }
        }
        public void Run()
        {
            try
            {
                // A saved sign-in, a reconnect or a resume comes here without the icon that
                // Program.Main puts up before the login dialog.
                if (_icon == null)
                    InitIcon();
                // A new main form is created on every Run, including a Run after ShutDown.
                MainForm = new frmCommunicator(_exitWorker);
                MainForm.Show();
                //SynchronizationContext is used to refresh all the UI from any other thread.
                Program.uiContext = new WindowsFormsSynchronizationContext();
                // One refresh thread serves every Run: it reads MainForm each time.
                if (_refreshWorker == null)
                {
                    // IsBackground lets the process exit while this endless thread is still
                    // running. Because of the null check, a second Run reuses the thread that is
                    // already running.
                    _refreshWorker = new Thread(RefreshControls) { IsBackground = true };
                    _refreshWorker.Start();
                }

            }
            catch (Exception ex)
            {
                LogHelper.ErrorLogger.Add("Communicator - Run: " , LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(ex);
                LogHelper.ErrorLogger.Flush();
            }
        }
        private  void RefreshControls()
        {
            // The first refresh waits 5 seconds after Run; refreshes then repeat every 500 ms for
            // the life of the process.
            Thread.Sleep(5000);
            while (true)
            {
                Thread.Sleep(500);
                AsyncUpdateControls();
            }
            // ReSharper disable once FunctionNeverReturns
        }

        public void SaveAccounts()
        {
            lock (_accountObj)
            {
                // The old file is deleted and rewritten in full, so accounts without RememberMe
                // disappear from disk.
                if (File.Exists(FilePaths.Accounts))
                {
                    File.Delete(FilePaths.Accounts);
                }
                using (var writer = new XmlTextWriter(FilePaths.Accounts, Encoding.UTF8))
                {
                    writer.WriteStartElement("Accounts");
                    if (_accounts != null)
                    {
                        // Only accounts with RememberMe are written; if _accounts is null, an
                        // empty Accounts element is still written.
                        foreach (var account in _accounts.Where(account => account.RememberMe))
                        {
                            writer.WriteStartElement("Account");

                            writer.WriteElementString("Username", account.Username);
                            // Stored through Utility.Encrypt, which LoadAccounts undoes with
                            // Utility.Decrypt.
                            writer.WriteElementString("Password", Utility.Encrypt(account.Password));
                            writer.WriteElementString("ServerAddress", account.ServerAddress);

                            writer.WriteEndElement();
                        }
                    }

                    writer.WriteEndElement();
                }
            }
        }

        private void LoadAccounts()
        {
            lock (_accountObj)
            {
                // A new empty list is assigned before the file check, so a missing file leaves
                // zero accounts rather than null.
                _accounts = new List<BridaNixAccount>();
                var userName = "";
                var password = "";
                var serverAddress = "";

                if (!File.Exists(FilePaths.Accounts))
                    return;
                using (var reader = new XmlTextReader(FilePaths.Accounts))
                {

                    while (reader.Read())
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                // Names are lower-cased, so element case in the file does not
                                // matter.
                                switch (reader.Name.ToLowerInvariant())
                                {
                                    case "account":
                                        // Cleared at every Account start tag, so a field missing
                                        // from one entry does not carry over the previous entry's
                                        // value.
                                        userName = "";
                                        password = "";
                                        serverAddress = "";
                                        break;
                                    case "username":
                                        // Moves to the element's text node. For an empty element
                                        // such as <Username/>, Read moves past it and Value is not
                                        // the element text.
                                        reader.Read();
                                        userName = reader.Value;
                                        break;
                                    case "password":
                                        reader.Read();
                                        password = Utility.Decrypt(reader.Value);
                                        break;
                                    case "serveraddress":
                                        reader.Read();
                                        serverAddress = reader.Value;
                                        break;
                                }

                                break;

                            case XmlNodeType.EndElement:
                                // An account is built only when its end tag is seen, after all of
                                // its child values have been read, and loaded accounts are always
                                // marked Remember me.
                                if (reader.Name.ToLowerInvariant() == "account")
                                {
                                    _accounts.Add(new BridaNixAccount(userName, password, serverAddress, true));
                                }

                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Username and server are matched case-insensitively. An existing entry that is already
        /// logged in is refused. One that is not logged in takes the new password and Remember me
        /// and is re-initialised instead of being duplicated, and in that case nothing is saved. A
        /// new account is kept and saved only if its Init succeeds.
        /// </summary>
        public bool AddTrackAccount(string username, string password, string serverAddress, bool rememberMe)
        {
            lock (_accountObj)
            {

                // _accounts is null after ShutDown; the list is recreated here so that accounts
                // added through the login dialog have somewhere to go.
                if (_accounts == null)
                    _accounts = new List<BridaNixAccount>();

                foreach (var account in _accounts)
                {
                    // Example: "Alice" on "Sip.Example.com" matches an existing "alice" on
                    // "sip.example.com".
                    if (string.Equals(account.Username, username, StringComparison.OrdinalIgnoreCase) && string.Equals(account.ServerAddress, serverAddress, StringComparison.OrdinalIgnoreCase))
                    {
                        if (account.LoggedIn)
                        {
                            return false;
                        }

                        account.Password = password;
                        account.RememberMe = rememberMe;
                        // Init is given 1 here, whereas Init passes the loaded-account count.
                        return account.Init(1);
                    }
                }

                var bridaNixAccount = new BridaNixAccount(username, password, serverAddress, rememberMe);
                if (!bridaNixAccount.Init(1))
                {
                    return false;
                }

                _accounts.Add(bridaNixAccount);
                // SaveAccounts takes _accountObj again; Monitor locks are reentrant on the same
                // thread, so this nested lock does not block.
                SaveAccounts();
            }

            return true;
        }

        /// <summary>
        /// The selection falls back to 0 when the removed entry was the selected one, and moves down
        /// with the selected entry when an entry before it is removed.
        /// </summary>
        public void RemoveTrackAccount(int index)
        {
            lock (_accountObj)
            {
                _accounts[index].Shutdown();
                _accounts.RemoveAt(index);
                // Example: with SelectedAccount 2, removing index 0 leaves the same account
                // selected at index 1.
                if (index == SelectedAccount)
                    SelectedAccount = 0;
                else if (index < SelectedAccount)
                    SelectedAccount--;
            }

            // Read outside the lock. When the list is empty, everything is torn down and the user
            // must log in again or the application exits.
            if (_accounts.Count == 0)
            {
                ShutDown();
                if (new frmLogin().ShowDialog() == DialogResult.OK)
                {
                    // Run builds a fresh main form; ShutDown left MainForm null.
                    Run();
                }
                else
                {
                    if (_exitWorker != null)
                        _exitWorker();
                }
            }
        }

        public List<BridaNixAccount> GetAccounts()
        {
            // This returns the live list itself, so changes made by callers affect this object
            // directly; after ShutDown it is null.
            return _accounts;
        }
        public void GetCallLogsForSelected(GetCallLogsDelegate del)
        {
            _accounts[SelectedAccount].GetCallLogs(del);
        }
        public void GetContactsForSelected(GetContactsDelegate del)
        {
            _accounts[SelectedAccount].GetContacts(del);
        }
        public void ChangeTrackAccounts( BridaNixAccount account)
        {
            var index = 0;
            // Linear search by reference; index stops at the position of the matching account.
            foreach (var bridaNixAccount in _accounts)
            {
                if (account == bridaNixAccount)
                {
                    break;
                }
                index++;
            }

            if (index == SelectedAccount)
                return;
            // The old account is disabled before the index moves, so only one account is enabled
            // after the switch.
            _accounts[SelectedAccount].Disable();

            SelectedAccount = index;
            _accounts[SelectedAccount].Enable();
        }
        public void ChangeTrackAccounts(int index)
        {
            // Both -1 and the current index are treated as no-ops.
            if (-1 == index || SelectedAccount == index)
                return;

            _accounts[SelectedAccount].Disable();

            SelectedAccount = index;
            _accounts[SelectedAccount].Enable();
        }
        private void ChangeSIPAccount(int index)
        {
            if (-1 == index)
                return;
            // Picks the phone within the selected account, so the account has to be switched
            // first.
            _accounts[SelectedAccount].SetSipAccount(index);
        }

        public void Call(string number, bool isPersonal)
        {
            // Removes every character outside the bracketed class; for example, "(555) 123-4567"
            // becomes "5551234567".
            var cleanNumber = Regex.Replace(number, "[^\\d|#|*|+]", "");
            _accounts[SelectedAccount].Call(cleanNumber, isPersonal);
        }

        public void HangUp()
        {
            // Reading Sounds creates the player if needed, so the click always plays before the
            // hang-up.
            if (Sounds != null)
                Sounds.PlayClick();
            _accounts[SelectedAccount].HangUp();
        }

        
        public BridaNixAccount AccountWithVoip(Guid phone)
        {
            foreach (var account in _accounts)
            {
                int line;
                // The first account whose phones include the id wins; null means no account owns
                // it.
                if (account.HasPhone(phone, out line))
                    return account;
            }
            return null;   
        }

        public void AnswerOnLine(int line, Guid phoneID, bool isPersonal)
        {
            try
            {

                // Whatever is on the current line is put on hold (a held call stays held) before the
                // selection switches to the account and SIP phone that own the incoming call.
                _accounts[SelectedAccount].Disable();

                var accountIndex = 0;
                foreach (var account in _accounts)
                {
                    int phoneIndex;
                    if (account.HasPhone(phoneID, out phoneIndex))
                    {
                        // Makes the account that owns the phone the selected one, then selects
                        // that phone within it using the index HasPhone reported.
                        ChangeTrackAccounts(accountIndex);
                        ChangeSIPAccount(phoneIndex);
                        break;
                    }
                    accountIndex++;
                }
                // Throws KeyNotFoundException when the id has no entry; the catch below logs it
                // and the form is not brought forward.
                PhoneIDLookup[phoneID].AnswerOnLine(line, isPersonal);
                MainForm.Show();
                MainForm.BringToFront();
            }
            catch (Exception ex)
            {
                LogHelper.ErrorLogger.Add("Communicator - AnswerOnline: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(ex);
                LogHelper.ErrorLogger.Flush();
            }
        }

        public void RejectOnLine(int line, Guid phoneID)
        {
            // Not wrapped in try, so a missing id throws KeyNotFoundException back to the caller.
            PhoneIDLookup[phoneID].RejectOnLine(line);
        }
        public void DialPress(char characterPressed)
        {
            // The key is sent to the account first, then its tone is played.
            _accounts[SelectedAccount].DialPress(characterPressed);
            Sounds.PlayDialSound(characterPressed);
        }

        public bool ToggleHold()
        {
            return _accounts[SelectedAccount].ToggleHold();
        }

        public bool ToggleMute()
        {
            return _accounts[SelectedAccount].ToggleMute();
        }

        public void SetSpeakerVolume(int volume)
        {
            _settings.PlaybackVolume = volume;
            // Updates the shared settings in memory only; they reach disk when SaveSettings or
            // ShutDown calls GlobalSettings.SaveSettings.
            GlobalSettings.SetSettings(_settings);
            // Every account gets the new level, not only the selected one; SetMicVolume does the
            // same for recording.
            foreach (var account in _accounts)
            {
                account.SetSpeakerVolume(volume);
            }
        }

        public void SetMicVolume(int volume)
        {
            _settings.RecordingVolume = volume;
            GlobalSettings.SetSettings(_settings);
            foreach (var account in _accounts)
            {
                account.SetMicVolume(volume);
            }
        }
        private void ContextMenu_Popup(object sender, EventArgs e)
        {
            // A new menu is built each time it opens and the handler is attached again, so the
            // next opening rebuilds it with current line states.
            _icon.ContextMenu = new ContextMenu();
            _icon.ContextMenu.Popup += ContextMenu_Popup;
            // Accounts are added first and in list order, so each account item's Index equals its
            // position in _accounts; the separator and command items come after and do not shift
            // those indices.
            foreach(var track in _accounts)
            {
                var accountItem = new MenuItem(track.Username);
                foreach (var phone in track.GetVoipAccounts())
                {
                    var voipItem = new MenuItem(Utility.BuildFriendlyPhoneNumber(phone.Credentials.PublicCountryCode, phone.Credentials.PublicPhoneNumber, phone.Credentials.PublicPhoneExtension));
                    var lines = phone.GetLineStatuses();
                    if (lines != null)
                    {
                        foreach (var line in lines)
                        {
                            // One item per line status, in the order GetLineStatuses returns them,
                            // which gives the line index that Line_Click reads back.
                            voipItem.MenuItems.Add(new MenuItem(line.ToString(), Line_Click));
                        }
                    }
                    accountItem.MenuItems.Add(voipItem);
                }
                _icon.ContextMenu.MenuItems.Add(accountItem);
            }
            // A "-" caption is drawn by WinForms as a separator line.
            _icon.ContextMenu.MenuItems.Add("-");
            _icon.ContextMenu.MenuItems.Add(new MenuItem("Settings", Settings_Click));
            _icon.ContextMenu.MenuItems.Add(new MenuItem("Accounts", Accounts_Click));
            _icon.ContextMenu.MenuItems.Add(new MenuItem("-"));
            _icon.ContextMenu.MenuItems.Add(new MenuItem("Exit", Exit_Click));
        }

        private void _icon_Click(object sender, EventArgs e)
        {
            // After ShutDown there is no form to show, so the click is ignored.
            if (MainForm == null)
                return;
            MainForm.Show();
            MainForm.BringToFront();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            // Without an exit delegate, Exit does nothing.
            if (_exitWorker != null)
                _exitWorker();
        }

        /// <summary>
        /// The clicked line is traced back through its parent menu items. Its position in the
        /// menu gives the line index, the phone index and the account index, so those indices
        /// depend on the menu being built in the same order as _accounts and GetVoipAccounts().
        /// </summary>
        private void Line_Click(object sender, EventArgs e)
        {
            var item = (MenuItem) sender;
            var voipItem = item.Parent as MenuItem;
            if (voipItem == null)
                return;
            var accntItem = voipItem.Parent as MenuItem;
            if (accntItem == null)
                return;
            var line = item.Index;
            var vIndex = voipItem.Index;
            var accIndex = accntItem.Index;
            _accounts[accIndex].GetVoipAccounts()[vIndex].ChangeLine(line);
            MainForm.Show();
            MainForm.BringToFront();
        }

        

        private void Settings_Click(object sender, EventArgs e)
        {
            // Settings and Accounts are both delegated to the main form, which must exist when the
            // menu is used.
            MainForm.ShowSettings();
        }

        private void Accounts_Click(object sender, EventArgs e)
        {
            MainForm.ManageAccounts();
        }
    }
}
