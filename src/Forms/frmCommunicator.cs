using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using GalleMex.BridaNix_Connection;
using GalleMex.Controls;
using GalleMex.Delegates;
using GalleMex.CallLogService;
using GalleMex.VoipService;
using GalleMex.Data;

namespace GalleMex.Forms
{
    /// <summary>
    /// Main Communicator form
    /// </summary>
    public partial class frmCommunicator : Form
    {
        /// <summary>
        /// User's account identification wrapper
        /// </summary>
        Communicator com = null;

        /// <summary>
        /// Was the main form called to close? Or will the program hide it?
        /// </summary>
        private bool HardClose = false;
        /// <summary>
        /// The main height of the window
        /// </summary>
        private int mainHeight;
        /// <summary>
        /// The main Y anchor of the main tab
        /// </summary>
        private int mainTabY;

        #region delegates
        /// <summary>
        /// Delegates for the exit of the application, manage accounts, settings and web forms
        /// </summary>
        ExitDelegate _manageWorker, _exitWorker, _settingsWorker, _webWorker;
        /// <summary>
        /// Delegates for the selection of the call type and the editing of a call log
        /// </summary>
        SelectionDelegate _callSelection, _myCallLogsWorker;
        /// <summary>
        /// Delegate for dialing a number selected from a list
        /// </summary>
        NumberTypeDelegate _DialWorker;
        #endregion delegates

        /// <summary>
        /// Seperate Manage Account Form (cause this looks blah)
        /// </summary>
        frmManageAccounts manageAccounts;
        /// <summary>
        /// Settings form
        /// </summary>
        frmSettings settingsForm;
        /// <summary>
        /// List of BridaNix Log Edit/Delete web browser tabs
        /// </summary>
        frmWebTabs webTabs;

        /// <summary>
        /// The height of list view items
        /// </summary>
        const int LISTVIEWITEMPIXELHEIGHT = 19;
        /// <summary>
        /// Height of list view column header
        /// </summary>
        const int LISTVIEWCOLUMNHEADERHEIGHT = 25;

        /// <summary>
        /// Form constructor. Creates the form.
        /// </summary>
        public frmCommunicator(ExitDelegate exit)
        {
            try
            {
#pragma warning disable S3449 // Argument ranges should be specified for "Max" and "Min" calls
                InitializeComponent();
#pragma warning restore S3449 // Argument ranges should be specified for "Max" and "Min" calls
                MinimizeBox = true;

                // Captured before ChangeListViewHeight runs, because layout offsets are always
                // added to these base values; re-reading them later would add the list height
                // twice.
                mainTabY = tabMain.Location.Y;
                mainHeight = Height;

                // Scales the list item heights by the screen DPI relative to 96. At 144 DPI the
                // factor is 1.5, so call log items become 112 pixels and recent call and contact
                // items 64.
                float heightScaling;
                using (Graphics graphics = CreateGraphics())
                {
                    heightScaling = graphics.DpiY / 96.0f;
                }
                hlMyCallLogs.ItemHeight = (int)(75 * heightScaling);
                hlRecentCalls.ItemHeight = (int)(43 * heightScaling);
                hlContacts.ItemHeight = (int)(43 * heightScaling);

                com = Communicator.Get();

                TopMost = GlobalSettings.Get().AlwaysOnTop;

                _exitWorker = exit;
                _webWorker += WebExit;
                _manageWorker += ManageExit;
                _settingsWorker += SettingsExit;
                _callSelection += CallSelection;
                _myCallLogsWorker += MyCallLogsEdit;
                _DialWorker += DialSelection;

                WireEvents();

                MaximizeBox = false; //Remove Maximize button

                GenerateAccountList();
                // Bound once; SetLineDropDown then edits this same list rather than rebinding.
                ddSelectedLine.DataSource = selectableLineList;

                SetLineDropDown();

                // The slider maximum is 255, so the stored volume must be within 0 to 255 or the
                // assignment throws.
                tbSpeakerVolume.Value = GlobalSettings.Get().PlaybackVolume;

                btnCall.FillColor = color_Call;
            }
            catch (Exception ex)
            {
                GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - frmCommunicator: ");
                GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                GalleMex.Logging.LogHelper.ErrorLogger.Flush();
            }
        }

        /// <summary>
        /// Intercept the enter key to set focus to call/hangup/accept button
        /// </summary>
        /// <param name="keyData">The keys the operator entered</param>
        /// <returns>true if handled, false if not</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The Enter key moves focus to the call button before normal dialog handling.
            if ((keyData & Keys.Return) == Keys.Return)
            {
                btnCall.Focus();
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Update the volume slider to the passed in value
        /// </summary>
        /// <param name="volume">0-100 percent value</param>
        public void UpdateVolumeSlider(int volume)
        {
            tbSpeakerVolume.Value = volume;
        }

        private BindingList<LineInfo> selectableLineList = new BindingList<LineInfo>();
        public void SetLineDropDown()
        {
            Debugging.Checkpoint();
            try
            {
                SIPAccount sipAccount = com.GetSelectedVoipAccount();

                // The list is rebuilt only when the account changes. Otherwise lines are replaced
                // in place by index, which keeps the combo box selection. That path assumes the
                // same account reports the same number of lines; a longer list throws from the
                // indexer and is only logged.
                if (selectedAccountGuid != sipAccount.Credentials.VoipAccountGuid)
                {
                    selectedAccountGuid = sipAccount.Credentials.VoipAccountGuid;

                    selectableLineList.Clear();

                    foreach (LineInfo line in sipAccount.GetLineStatuses())
                    {
                        selectableLineList.Add(line);
                    }

                    // Set after the rebuild, because clearing and refilling the bound list resets
                    // the selection.
                    ddSelectedLine.SelectedIndex = sipAccount.GetSelectedLine();
                }
                else
                {
                    int index = 0;
                    foreach (LineInfo line in sipAccount.GetLineStatuses())
                    {
                        selectableLineList[index] = line;
                        index++;
                    }
                    selectableLineList.ResetBindings();
                    ddSelectedLine.SelectedIndex = sipAccount.GetSelectedLine();
                }
            }
            catch (Exception ex)
            {
                GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - SetLineDropDown: ");
                GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                GalleMex.Logging.LogHelper.ErrorLogger.Flush();
            }
            Debugging.Checkpoint();
        }
        private Guid selectedAccountGuid;

        public void ChangeListViewHeight()
        {
            // The list has no scroll bar, so it grows to fit every row and the tabs, panel and
            // form shift down by the same amount. With 3 rows the list is 3*19+25 = 82 pixels and
            // the form grows by 82.
            lvAccounts.Height = lvAccounts.Items.Count * LISTVIEWITEMPIXELHEIGHT + LISTVIEWCOLUMNHEADERHEIGHT;
            tabMain.Location = new Point(tabMain.Location.X, mainTabY + lvAccounts.Height);
            globalPanel.Location = new Point(globalPanel.Location.X, tabMain.Location.Y + tabMain.Height + 2);
            Height = mainHeight + lvAccounts.Height;
        }

        /// <summary>
        /// Hook up all dial pad button events
        /// </summary>
        void WireEvents()
        {
            btnDial0.Click += DialButton_Click;
            btnDial1.Click += DialButton_Click;
            btnDial2.Click += DialButton_Click;
            btnDial3.Click += DialButton_Click;
            btnDial4.Click += DialButton_Click;
            btnDial5.Click += DialButton_Click;
            btnDial6.Click += DialButton_Click;
            btnDial7.Click += DialButton_Click;
            btnDial8.Click += DialButton_Click;
            btnDial9.Click += DialButton_Click;
            btnDialStar.Click += DialButton_Click;
            btnDialPound.Click += DialButton_Click;
        }

        /// <summary>
        /// Forcibly close the program call from webexit
        /// </summary>
        public void HardShutdown()
        {
            if (manageAccounts != null)
            {
                manageAccounts.Close();
            }

            if (settingsForm != null)
            {
                settingsForm.Close();
            }

            // Set before Close so FormClosing lets the form close instead of hiding it.
            HardClose = true;
            //Have to do this or something will break below. Happens very rarely, so havent been able to test for a fix
            Debugging.Checkpoint();
            // Invoke is used because this may be called off the UI thread.
            Invoke(new MethodInvoker(() =>
                                     {
                                         try
                                         {
                                             Close();
                                         }
                                         catch (Exception ex)
                                         {
                                             GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - HardShutdown: ");
                                             GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                                             GalleMex.Logging.LogHelper.ErrorLogger.Flush();
                                         }
                                     }
                        ));
            Debugging.Checkpoint();
        }

        /// <summary>
        /// Event Handler for all buttons that invoke a dtmf, ie: dial 0-9, *, #
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void DialButton_Click(object sender, EventArgs e)
        {
            // Only the first character of the button text is used, so labels like "2\r\nABC" dial
            // just '2'.
            char dialValue = ((Button)sender).Text[0];

            txtDial.Text += dialValue;
            com.DialPress(dialValue);
        }

        /// <summary>
        /// Show the Manage Accounts Form
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void accountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManageAccounts();
        }

        /// <summary>
        /// Show the Manage Accounts Form
        /// </summary>
        public void ManageAccounts()
        {
            if (manageAccounts == null)
            {
                manageAccounts = new frmManageAccounts(_manageWorker);
            }
            manageAccounts.Show();
            manageAccounts.BringToFront();
        }

        /// <summary>
        /// Make the call the person was required to verify on first dial
        /// </summary>
        /// <param name="selection">Track or Personal</param>
        public void CallSelection(string selection)
        {
            // Nothing is dialed with an empty number, whatever the choice was.
            if (string.IsNullOrWhiteSpace(txtDial.Text))
            {
                return;
            }
            if (selection.ToUpperInvariant() == "CANCEL")
            {
                return;
            }
            // Personal calls skip creating a call log.
            if (selection.ToUpperInvariant() == "PERSONAL")
            {
                com.Call(txtDial.Text, true);
                return;
            }
            else if (com.GetSelectedVoipAccount().IsOnCall())
            {
                return;
            }

            SIPAccount sipAccount = com.GetSelectedVoipAccount();
            // The log is requested before dialing; CallLogCreated runs when it exists, and may run
            // on another thread.
            com.SelectedTrackAccount.CreateCallLog(
                txtDial.Text, "Call with " + txtDial.Text, false, sipAccount.Credentials.DefaultGroupID, sipAccount.Credentials.DefaultDepartmentID,
                com.SelectedTrackAccount.UserId, CallLogCreated);

            com.Call(txtDial.Text, false);
        }

        /// <summary>
        /// After the call log gets creatd on the track side we make a browser tab for them
        /// </summary>
        /// <param name="callID">The logID of the calllog created</param>
        public void CallLogCreated(int callID, Guid? phoneID = null)
        {
            // With no phone ID the selected account gets the log, otherwise the account that owns
            // the phone. An unknown ID throws from the dictionary lookup.
            SIPAccount account = phoneID == null ? com.GetSelectedVoipAccount() : com.PhoneIDLookup[phoneID.Value].Account;

            Dictionary<string, string> replacements = new Dictionary<string, string>();
            replacements.Add("%CALLLOGID%", callID.ToString());
            // Recorded on the account before the browser opens.
            account.AddCallLogID(callID); //This will allow the delete notice to detect what is going on

            Debugging.Checkpoint();
            // Marshalled to the UI thread because this callback can arrive from a service thread.
            com.MainForm.Invoke(new MethodInvoker(() =>
                                                  {
                                                      try
                                                      {
                                                          com.MainForm.AddWebBrowserTab("Edit Call Log", com.SelectedTrackAccount.BuildTrackUrl(TrackUrl.EditCallLog_AutoCreated, replacements), callID); //Put edit web browser up
                                                      }
                                                      catch (Exception ex)
                                                      {
                                                          GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - CallLogCreated: ");
                                                          GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                                                          GalleMex.Logging.LogHelper.ErrorLogger.Flush();
                                                      }
                                                  }
                        ));
            Debugging.Checkpoint();
        }

        /// <summary>
        /// Invoked when the account manager form closes
        /// </summary>
        public void ManageExit()
        {
            try
            {
                manageAccounts = null;
                com.SaveAccounts();
                GenerateAccountList();
            }
            catch (Exception ex)
            {
                GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - ManageExit: ");
                GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                GalleMex.Logging.LogHelper.ErrorLogger.Flush();
            }
        }

        /// <summary>
        /// Invoked when the web browser form closes
        /// </summary>
        public void WebExit()
        {
            webTabs = null;
        }

        /// <summary>
        /// Invoked when the settings form closes
        /// </summary>
        public void SettingsExit()
        {
            settingsForm = null;
        }

        /// <summary>
        /// Exit the program
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmConfirmQuit frm = new frmConfirmQuit();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _exitWorker?.Invoke(); //Closes and Exits the Application
            }
        }

        /// <summary>
        /// Begins the call event. Asks about the call type if personal calls are enabled
        /// </summary>
        void Call()
        {
            if (com.GetSelectedVoipAccount().Credentials.OptionsEnablePersonalCalls)
            {
                frmCallSelector call = new frmCallSelector(_callSelection);
                call.ShowDialog();
                call.Dispose();
            }
            else
            {
                _callSelection("BRIDANIX");
            }
        }

        /// <summary>
        /// Override the close call so pressing the close button on the title bar doesnt really exit the program 
        /// Requires a requested close
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void frmCommunicator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The title bar close only hides the form, so the program keeps running in the
            // background; only HardShutdown sets HardClose. Windows closing the session is let
            // through.
            if (!HardClose && e.CloseReason != CloseReason.WindowsShutDown)
            {
                Hide();
                e.Cancel = true; //Dont really wanna exit
            }
            else
            {
                manageAccounts?.Close();
            }

            // Save the form location for the next time the user opens the app
            Properties.Settings.Default.WindowLocation = this.Location;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Show the Settings Form
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ShowSettings())
            {
                MessageBox.Show("Unable to obtain recording or playback devices. Please contact your administrator or try restarting the BridaNix Communicator.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Show the settings popup dialog
        /// </summary>
        /// <returns>false if devices failed</returns>
        public bool ShowSettings()
        {
            // Devices are read even when the settings form already exists, though they are only
            // used to build a new one.
            com.GetDevices(out List<string> recording, out List<string> playback);

            if (settingsForm == null)
            {
                // One retry before reporting failure; a null list means the devices could not be
                // read.
                if (recording == null || playback == null)
                {
                    //Try 1 more time. This can happen if the program somehow gets in 
                    com.GetDevices(out recording, out playback);
                    //If its still failing, then return false
                    if (recording == null || playback == null)
                    {
                        return false;
                    }
                }
                settingsForm = new frmSettings(recording, playback, _settingsWorker);
            }

            settingsForm.Show();
            settingsForm.BringToFront();

            return true;
        }

        /// <summary>
        /// Clears the recent call list and rebuilds it
        /// </summary>
        void BuildRecentCalls()
        {
            CallInfo[] calls = com.GetSelectedVoipAccount().GetRecentCalls();
            hlRecentCalls.Clear();

            // Added newest first on the assumption that the account returns calls oldest first.
            for (int i = calls.Length - 1; i >= 0; i--)
            {
                hlRecentCalls.AddItem(new ctrlRecentCall(calls[i], _DialWorker));
            }
        }

        /// <summary>
        /// Invoked when the call log data is sent
        /// </summary>
        /// <param name="logs">Call Logs recieved</param>
        private void CallLogsRecieved(CallLogInfo[] logs)
        {
            Debugging.Checkpoint();
            // Results arrive from an asynchronous request, so the list is filled on the UI thread.
            // A null result leaves the list empty.
            Invoke(new MethodInvoker(() =>
                                     {
                                         try
                                         {

                                             if (logs != null)
                                             {
                                                 foreach (CallLogInfo log in logs)
                                                 {
                                                     hlMyCallLogs.AddItem(new ctrlCallLogItem(log, _myCallLogsWorker));
                                                 }
                                             }
                                         }
                                         catch (Exception ex)
                                         {
                                             GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - CallLogsRecieved: ");
                                             GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                                             GalleMex.Logging.LogHelper.ErrorLogger.Flush();
                                         }
                                     }
                                    ));
            Debugging.Checkpoint();
        }

        /// <summary>
        /// Invoked when contact list data is sent
        /// </summary>
        /// <param name="contacts">Contact List</param>
        private void ContactsRecieved(ContactItem[] contacts)
        {
            Debugging.Checkpoint();
            Invoke(new MethodInvoker(() =>
                                     {
                                         try
                                         {
                                             if (contacts != null)
                                             {
                                                 foreach (ContactItem contact in contacts)
                                                 {
                                                     hlContacts.AddItem(new ctrlContactsItem(contact, _DialWorker));
                                                 }
                                             }
                                         }
                                         catch (Exception ex)
                                         {
                                             GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - ContactsRecieved: ");
                                             GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                                             GalleMex.Logging.LogHelper.ErrorLogger.Flush();
                                         }
                                     }
                                    ));
            Debugging.Checkpoint();
        }

        /// <summary>
        /// Invoked when the select tab index event changes
        /// Use to show log edit or recent call list and rebulid it
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == tabMyCallLogs)
            {
                // Cleared before the request so the asynchronous result is not appended to old
                // items.
                hlMyCallLogs.Clear();
                com.GetCallLogsForSelected(CallLogsRecieved);
            }
            else if (tabMain.SelectedTab == tabRecentCalls)
            {
                BuildRecentCalls();
            }
            else if (tabMain.SelectedTab == tabContacts)
            {
                hlContacts.Clear();
                com.GetContactsForSelected(ContactsRecieved);
            }
        }

        /// <summary>
        /// Invoked when the user presses the hold button
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void btnHold_Click(object sender, EventArgs e)
        {
            // ToggleHold returns the new hold state.
            if (com.ToggleHold())
            {
                btnHold.Text = "On Hold";
            }
            else
            {
                SetHoldButtonText(false);
            }
        }

        /// <summary>
        /// Invoked when the user presses the mute button
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void btnMute_Click(object sender, EventArgs e)
        {
            // The button shows the action that the next press will take.
            btnMute.Text = com.ToggleMute() ? "UnMute" : "Mute";
        }

        /// <summary>
        /// Invoked when the track bar is moved. (That at the bottom that controls volume)
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void tbSpeakerVolume_Scroll(object sender, EventArgs e)
        {
            com.SetSpeakerVolume(tbSpeakerVolume.Value);
        }

        /// <summary>
        /// Invoked when the new call log is selected from the menu
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void newCallLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SIPAccount sipAccount = com.GetSelectedVoipAccount();
            Dictionary<string, string> replacements = new Dictionary<string, string>();
            replacements.Add("%GROUPID%", sipAccount.Credentials.DefaultGroupID.ToString());
            replacements.Add("%AGENTID%", com.SelectedTrackAccount.UserId);
            AddWebBrowserTab("New Call Log", com.SelectedTrackAccount.BuildTrackUrl(TrackUrl.AddCallLog, replacements), -1);
        }

        /// <summary>
        /// Invoked when going to the bridanix site from the menu
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void gotoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo(com.SelectedTrackAccount.BuildTrackUrl(TrackUrl.Login)));
        }

        /// <summary>
        /// Opens the passed in url in the default browser
        /// </summary>
        /// <param name="name">A string for the tab name</param>
        /// <param name="url">The URL to point to - has to be http\https</param>
        /// <param name="callLogID">The CallLogID to notify of a delete event</param>
        public void AddWebBrowserTab(string name, string url, int callLogID = -1)
        {
            // The name and call log ID are ignored; the URL just opens in the default browser.
            _ = Process.Start(url);
        }

        /// <summary>
        /// Show the deleted call log notice
        /// </summary>
        /// <param name="callLogID">The ID of the call log deleted</param>
        /// <param name="line">The line of the call</param>
        public void ShowDeleteNotice(int callLogID, int line)
        {
            // Does nothing unless a web tabs form is open.
            if (webTabs != null)
            {
                try
                {
                    Debugging.Checkpoint();
                    com.MainForm.Invoke(new MethodInvoker(() =>
                                                          {
                                                              try
                                                              {
                                                                  webTabs.ShowDeleteMessage(callLogID);
                                                              }
                                                              catch (Exception ex)
                                                              {
                                                                  GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - ShowDeleteNotice: ");
                                                                  GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                                                                  GalleMex.Logging.LogHelper.ErrorLogger.Flush();
                                                              }
                                                          }
                        ));
                    Debugging.Checkpoint();
                }
                catch (Exception ex)
                {
                    GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - ShowDeleteNotice: ");
                    GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                    GalleMex.Logging.LogHelper.ErrorLogger.Flush();
                }
            }
        }

        /// <summary>
        /// Picks the first line reported as "Available", compared without regard to case, and dials
        /// only if one exists. Otherwise the selection is silently dropped.
        /// </summary>
        void DialSelection(string number, string type)
        {
            LineInfo[] lines = com.GetSelectedVoipAccount().GetLineStatuses();
            int index = 0;
            bool found = false;
            foreach (LineInfo line in lines)
            {
                if (line.LineStatus.ToLowerInvariant() == "available")
                {
                    found = true;
                    break;
                }
                index++;
            }

            if (found)
            {
                // The combo box index is assumed to match the order of GetLineStatuses.
                ddSelectedLine.SelectedIndex = index;
                com.GetSelectedVoipAccount().ChangeLine(index);
                txtDial.Text = number;
                _callSelection(type);
            }
        }

        private void MyCallLogsEdit(string id)
        {
            Dictionary<string, string> replacements = new Dictionary<string, string>();
            replacements.Add("%CALLLOGID%", id);
            AddWebBrowserTab("Edit Call Log", com.SelectedTrackAccount.BuildTrackUrl(TrackUrl.EditCallLog, replacements), -1);
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                if (com.GetSelectedVoipAccount().IsOnCall())
                {
                    com.GetContactsForSelected(ContactsRecievedTransfer);
                }
            }
            catch (Exception ex)
            {
                GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - MyCallLogsEdit: ");
                GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                GalleMex.Logging.LogHelper.ErrorLogger.Flush();
            }
        }

        private void ContactsRecievedTransfer(ContactItem[] contacts)
        {
            List<LineInfo> inUseLines = new List<LineInfo>();
            foreach (LineInfo line in selectableLineList)
            {
                // Lists lines that are busy and are not the current one, as transfer targets. This
                // test is case-sensitive, unlike DialSelection.
                if (line.LineStatus != "Available" && !line.currentLine)
                {
                    inUseLines.Add(line);
                }
            }

            // The contacts arrive on the service's thread; the dialog belongs on the UI thread.
            Invoke(new MethodInvoker(() =>
            {
                frmTransfer frm = new frmTransfer(contacts, inUseLines, com.GetSelectedVoipAccount().Phone);
                frm.ShowDialog();
            }));
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(string.Format("BridaNix Communicator {0}\n© 2003-{1} EvbeDex Inc.\nhttp://www.evbedex.example",
                com.version,
                DateTime.Now.Year));
        }

        private void tabMain_TabIndexChanged(object sender, EventArgs e)
        {
        }

        private void tabMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        #region Account Functions
        /// <summary>
        /// Populate the account list
        /// </summary>
        void GenerateAccountList()
        {
            lvAccounts.Items.Clear();

            foreach (BridaNixAccount sta in com.GetAccounts())
            {
                foreach (SIPAccount sipAccount in sta.GetVoipAccounts())
                {
                    ListViewItem item = new ListViewItem(sipAccount.Credentials.BrandName);
                    item.SubItems.Add(sipAccount.Credentials.PublicPhoneExtension);
                    item.SubItems.Add(sipAccount.Status);
                    _ = lvAccounts.Items.Add(item);
                }
            }
            // The row index is the flat position across all accounts: the track account's start
            // offset plus the SIP account index within it. With no rows nothing is selected.
            if (lvAccounts.Items.Count > 0)
                lvAccounts.Items[SelectedRow()].Selected = true;
            lvAccounts.Select();
            tabDial.Select();
            ChangeListViewHeight();
        }

        /// <summary>
        /// The list row of the selected line: the lines of the earlier track accounts plus the
        /// line index within the selected one.
        /// </summary>
        int SelectedRow()
        {
            return com.GetAccounts().Take(com.SelectedAccount).Sum(a => a.GetVoipAccounts().Length) + com.SelectedTrackAccount.SelectedAccount;
        }

        int lastSelected = -1;
        /// <summary>
        /// Invoked when the selected index has changed on the list box
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void lvAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Prevent the odd click to do nothing issue
            if (lvAccounts.SelectedItems.Count == 0)
            {
                // Clicking off an item fires this with no selection; returning keeps the current
                // account active.
                return;
            }

            // The count check guards against a stale index after the list was rebuilt with fewer
            // rows.
            if (lastSelected != -1 && lvAccounts.Items.Count > lastSelected)
            {
                lvAccounts.Items[lastSelected].BackColor = Color.White;
                lvAccounts.Items[lastSelected].ForeColor = Color.Black;
            }
            lastSelected = lvAccounts.SelectedItems[0].Index;
            lvAccounts.Items[lastSelected].BackColor = SystemColors.Highlight;
            lvAccounts.Items[lastSelected].ForeColor = Color.White;

            SetActiveAccountsFromIndex(lastSelected);
            SetHoldButtonText(false);
        }

        /// <summary>
        /// Activate the track and voip account for the selected list item
        /// </summary>
        /// <param name="selectedListItem">Index of the selected list item</param>
        private void SetActiveAccountsFromIndex(int selectedListItem)
        {
            Debugging.Checkpoint();
            List<BridaNixAccount> accounts = com.GetAccounts();
            int offset = 0;
            for (int i = 0; i < accounts.Count; i++)
            {
                SIPAccount[] apps = accounts[i].GetVoipAccounts();
                // Maps a flat list row back to a track account: offset counts the rows of the
                // earlier track accounts, as GenerateAccountList lists them.
                if (selectedListItem < offset + apps.Length)
                {
                    accounts[i].SetSipAccount(selectedListItem - offset);
                    com.ChangeTrackAccounts(i);
                    break;
                }
                offset += apps.Length;
            }
            Debugging.Checkpoint();
        }

        #endregion

        /// <summary>
        /// Invoked when the UI form runs update status on everything
        /// </summary>
        public void AsyncUpdateEverything()
        {
            Debugging.Checkpoint();
            Invoke(new MethodInvoker(() =>
                                     {
                                         // Order matters: statuses and the selected account are
                                         // updated before the lines and call button are read from
                                         // the selected account.
                                         UpdateListStatusi();
                                         SetLineDropDown();
                                         SetCallHangupButton();
                                     }
                        ));
            Debugging.Checkpoint();
        }

        /// <summary>
        /// Update Extension Statuses
        /// Change UI color of highlighted item if another extension is selected (likely due to an incoming call)
        /// </summary>
        private void UpdateListStatusi()
        {
            Debugging.Checkpoint();
            try
            {
                int index = 0;
                foreach (BridaNixAccount sta in com.GetAccounts())
                {
                    foreach (SIPAccount sipAccount in sta.GetVoipAccounts())
                    {
                        // Stops once the list has fewer rows than accounts, which happens if
                        // accounts were added since the list was last built.
                        if (index > lvAccounts.Items.Count - 1)
                        {
                            break;
                        }

                        // Only writes changed status text, so this periodic refresh does not
                        // redraw unchanged rows.
                        if (!lvAccounts.Items[index].SubItems[2].Text.Equals(sipAccount.Status))
                        {
                            lvAccounts.Items[index].SubItems[2].Text = sipAccount.Status;
                        }
                        index++;
                    }
                }

                // A different account can become selected outside the list, so the highlight is
                // moved to follow it. lastSelected must already be a valid row here; if it is
                // still -1 the indexer throws and the catch below only logs it.
                if (SelectedRow() != lastSelected)
                {
                    lvAccounts.Items[lastSelected].BackColor = Color.White;
                    lvAccounts.Items[lastSelected].ForeColor = Color.Black;

                    lastSelected = SelectedRow();
                    lvAccounts.Items[lastSelected].BackColor = SystemColors.Highlight;
                    lvAccounts.Items[lastSelected].ForeColor = Color.White;

                    SetActiveAccountsFromIndex(lastSelected);
                }
            }
            catch (Exception ex)
            {
                GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - UpdateListStatusi: ");
                GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                GalleMex.Logging.LogHelper.ErrorLogger.Flush();
            }
            Debugging.Checkpoint();
        }

        /// <summary>
        /// Determine the state of the main call button: Call or Hang Up
        /// </summary>
        private void SetCallHangupButton()
        {
            Debugging.Checkpoint();
            try
            {
                if (com.GetSelectedVoipAccount().IsOnCall()) //Call Started?
                {
                    CallButton = false;
                    btnCall.Text = "Hang Up";
                    btnCall.FillColor = color_HangUp;
                }
                else //call not running or waiting on "Start a call?" prompt
                {
                    btnCall.Text = "Call";
                    CallButton = true;
                    btnCall.FillColor = color_Call;
                    SetHoldButtonText(false);
                }
            }
            catch (Exception ex)
            {
                GalleMex.Logging.LogHelper.ErrorLogger.Add("frmCommunicator - SetCallHangupButton: ");
                GalleMex.Logging.LogHelper.ErrorLogger.AddException(ex);
                GalleMex.Logging.LogHelper.ErrorLogger.Flush();
            }
            Debugging.Checkpoint();
        }

        /// <summary>
        /// Invoked when the user selects topics from the help menu
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void topicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _ = Process.Start(new ProcessStartInfo(com.SelectedTrackAccount.BuildTrackUrl(TrackUrl.Help)));
        }

        /// <summary>
        /// Invoked when the call button has been clicked, ie: Call, Hang Up, Accept
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void btnCall2_Click(object sender, EventArgs e)
        {
            // CallButton mirrors the button state that SetCallHangupButton last set.
            if (CallButton)
            {
                //Call Normally
                _callSelection("BRIDANIX");
            }
            else
            {
                com.HangUp();
            }
        }
        /// <summary>
        /// Invoked when the navigation arrow of the call button is clicked
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void btnCall2_ArrowClick(object sender, EventArgs e)
        {
            //Show drop-down menu if active
            ContextMenu menu = new ContextMenu();
            MenuItem track = new MenuItem("BridaNix", new EventHandler(TrackMenuClick));
            menu.MenuItems.Add(track);
            if (com.GetSelectedVoipAccount().Credentials.OptionsEnablePersonalCalls)
            {
                MenuItem personal = new MenuItem("Personal", new EventHandler(PersonalMenuClick));
                menu.MenuItems.Add(personal);
            }
            menu.Show(btnCall, new Point(30, 15));
        }
        /// <summary>
        /// Invoked from the call button arrow menu
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void TrackMenuClick(object sender, EventArgs e)
        {
            if (CallButton == true)
            {
                _callSelection("BRIDANIX");
            }
        }
        /// <summary>
        /// Invoked from the call button arrow menu
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void PersonalMenuClick(object sender, EventArgs e)
        {
            if (CallButton == true)
            {
                _callSelection("PERSONAL");
            }
        }

        /// <summary>
        /// Allows key presses to launch the call window 
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void frmCommunicator_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing in the text box is left to the box itself, so digits are not added twice or
            // sent as tones.
            if (txtDial.Focused)
            {
                return;
            }

            if (tabMain.SelectedTab == tabDial)
            {
                // Character 8 is backspace. An empty box is ignored so Substring is never given
                // -1.
                if (e.KeyChar == 8 && txtDial.Text.Length > 0) //Backspace Key
                {
                    txtDial.Text = txtDial.Text.Substring(0, txtDial.Text.Length - 1);
                }
                else if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '*' || e.KeyChar == '#')
                {
                    txtDial.Text += e.KeyChar;
                    com.DialPress(e.KeyChar);
                }
                else if (e.KeyChar == '\r') //Enter Key
                {
                    Call();
                }
            }
            else if (e.KeyChar == '\r') //Enter Key
            {
                Call();
            }
        }
        /// <summary>
        /// Allows key presses to launch the dialer window
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void lvAccounts_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        /// <summary>
        /// Clear the dial textbox
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void btnClear_Click(object sender, EventArgs e)
        {
            txtDial.Text = "";
        }


        /// <summary>
        /// Runs after the form loads but before it is visible
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void frmCommunicator_Load(object sender, EventArgs e)
        {
            // Sets form location for the first time
            SetLocation();
        }
        /// <summary>
        /// Sets the screen location of the window
        /// </summary>
        public void SetLocation()
        {
            int left = Properties.Settings.Default.WindowLocation.X;
            int top = Properties.Settings.Default.WindowLocation.Y;

            // Reset window offscreen value to zero coordinate if necessary
            Rectangle screenRect = Screen.GetBounds(Properties.Settings.Default.WindowLocation);

            // Pulls a saved position back onto the screen containing it. A window past the right
            // or bottom edge is moved so the form fits; one that starts inside but overflows is
            // kept as is.
            if (left < screenRect.Left)
                left = screenRect.Left;
            else if (left > screenRect.Right)
                left = screenRect.Right - Width;

            if (top < screenRect.Top)
                top = screenRect.Top;
            else if (top > screenRect.Bottom)
                top = screenRect.Bottom - Height;

            this.Location = new Point(left, top);
        }

        /// <summary>
        /// Set Availability to Available
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void availableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Availability is set on every track account, not only the selected one.
            foreach (BridaNixAccount sta in com.GetAccounts())
            {
                sta.SetAFKStatus(false);
            }
        }
        /// <summary>
        /// Set Availability to Unavailable
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="e">Event specific parameters object</param>
        void unavailableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (BridaNixAccount sta in com.GetAccounts())
            {
                sta.SetAFKStatus(true);
            }
        }

        /// <summary>
        /// Fetches the screen location of the call button
        /// </summary>
        /// <returns>The call button location in screen coordinates</returns>
        public Point GetCallButtonLocation()
        {
            return tabDial.PointToScreen(btnCall.Location);
        }

        #region hold
        void ddSelectedLine_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SIPAccount sipAccount = com.GetSelectedVoipAccount();
            // The hold text is only reset when the line change succeeds.
            if (sipAccount.ChangeLine(ddSelectedLine.SelectedIndex))
            {
                SetHoldButtonText(false);
            }
        }

        /// <summary>
        /// Set toggle button text
        /// </summary>
        /// <param name="onHold">Is line on hold?</param>
        public void SetHoldButtonText(bool onHold)
        {
            btnHold.Text = onHold ? "On Hold" : "Hold";
        }
        #endregion

#region Generated Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
      
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
#pragma warning disable S1541 // Methods and properties should not be too complex
        private void InitializeComponent()
#pragma warning restore S1541 // Methods and properties should not be too complex
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommunicator));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bridaNixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newCallLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.availabilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.availableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unavailableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabDial = new System.Windows.Forms.TabPage();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCall = new GalleMex.Controls.MenuButton();
            this.ddSelectedLine = new System.Windows.Forms.ComboBox();
            this.btnDialPound = new System.Windows.Forms.Button();
            this.btnDial0 = new System.Windows.Forms.Button();
            this.btnHold = new System.Windows.Forms.Button();
            this.btnDialStar = new System.Windows.Forms.Button();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.btnDial9 = new System.Windows.Forms.Button();
            this.btnDial8 = new System.Windows.Forms.Button();
            this.btnDial7 = new System.Windows.Forms.Button();
            this.btnDial6 = new System.Windows.Forms.Button();
            this.btnDial5 = new System.Windows.Forms.Button();
            this.btnDial4 = new System.Windows.Forms.Button();
            this.btnDial3 = new System.Windows.Forms.Button();
            this.btnDial2 = new System.Windows.Forms.Button();
            this.btnDial1 = new System.Windows.Forms.Button();
            this.txtDial = new System.Windows.Forms.TextBox();
            this.tabMyCallLogs = new System.Windows.Forms.TabPage();
            this.hlMyCallLogs = new GalleMex.Controls.HyperList();
            this.tabRecentCalls = new System.Windows.Forms.TabPage();
            this.hlRecentCalls = new GalleMex.Controls.HyperList();
            this.tabContacts = new System.Windows.Forms.TabPage();
            this.hlContacts = new GalleMex.Controls.HyperList();
            this.globalPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSpeakerVolume = new System.Windows.Forms.TrackBar();
            this.btnMute = new System.Windows.Forms.Button();
            this.lvAccounts = new System.Windows.Forms.ListView();
            this.chBrand = new System.Windows.Forms.ColumnHeader();
            this.chExtension = new System.Windows.Forms.ColumnHeader();
            this.chStatus = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabDial.SuspendLayout();
            this.tabMyCallLogs.SuspendLayout();
            this.tabRecentCalls.SuspendLayout();
            this.tabContacts.SuspendLayout();
            this.globalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeakerVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.bridaNixToolStripMenuItem,
            this.manageToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(284, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // bridaNixToolStripMenuItem
            // 
            this.bridaNixToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gotoToolStripMenuItem,
            this.newCallLogToolStripMenuItem,
            this.availabilityToolStripMenuItem});
            this.bridaNixToolStripMenuItem.Name = "bridaNixToolStripMenuItem";
            this.bridaNixToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.bridaNixToolStripMenuItem.Text = "BridaNix";
            // 
            // gotoToolStripMenuItem
            // 
            this.gotoToolStripMenuItem.Name = "gotoToolStripMenuItem";
            this.gotoToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.gotoToolStripMenuItem.Text = "Open";
            this.gotoToolStripMenuItem.Click += new System.EventHandler(this.gotoToolStripMenuItem_Click);
            // 
            // newCallLogToolStripMenuItem
            // 
            this.newCallLogToolStripMenuItem.Name = "newCallLogToolStripMenuItem";
            this.newCallLogToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.newCallLogToolStripMenuItem.Text = "New Call Log";
            this.newCallLogToolStripMenuItem.Click += new System.EventHandler(this.newCallLogToolStripMenuItem_Click);
            // 
            // availabilityToolStripMenuItem
            // 
            this.availabilityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.availableToolStripMenuItem,
            this.unavailableToolStripMenuItem});
            this.availabilityToolStripMenuItem.Name = "availabilityToolStripMenuItem";
            this.availabilityToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.availabilityToolStripMenuItem.Text = "Availability";
            // 
            // availableToolStripMenuItem
            // 
            this.availableToolStripMenuItem.Name = "availableToolStripMenuItem";
            this.availableToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.availableToolStripMenuItem.Text = "Available";
            this.availableToolStripMenuItem.Click += new System.EventHandler(this.availableToolStripMenuItem_Click);
            // 
            // unavailableToolStripMenuItem
            // 
            this.unavailableToolStripMenuItem.Name = "unavailableToolStripMenuItem";
            this.unavailableToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.unavailableToolStripMenuItem.Text = "Unavailable";
            this.unavailableToolStripMenuItem.Click += new System.EventHandler(this.unavailableToolStripMenuItem_Click);
            // 
            // manageToolStripMenuItem
            // 
            this.manageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountsToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.manageToolStripMenuItem.Name = "manageToolStripMenuItem";
            this.manageToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.manageToolStripMenuItem.Text = "Manage";
            // 
            // accountsToolStripMenuItem
            // 
            this.accountsToolStripMenuItem.Name = "accountsToolStripMenuItem";
            this.accountsToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.accountsToolStripMenuItem.Text = "Accounts";
            this.accountsToolStripMenuItem.Click += new System.EventHandler(this.accountsToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.topicsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // topicsToolStripMenuItem
            // 
            this.topicsToolStripMenuItem.Name = "topicsToolStripMenuItem";
            this.topicsToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.topicsToolStripMenuItem.Text = "Topics";
            this.topicsToolStripMenuItem.Click += new System.EventHandler(this.topicsToolStripMenuItem_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabDial);
            this.tabMain.Controls.Add(this.tabMyCallLogs);
            this.tabMain.Controls.Add(this.tabRecentCalls);
            this.tabMain.Controls.Add(this.tabContacts);
            this.tabMain.Location = new System.Drawing.Point(10, 37);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(265, 253);
            this.tabMain.TabIndex = 1;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            this.tabMain.TabIndexChanged += new System.EventHandler(this.tabMain_TabIndexChanged);
            this.tabMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tabMain_KeyPress);
            // 
            // tabDial
            // 
            this.tabDial.Controls.Add(this.btnClear);
            this.tabDial.Controls.Add(this.btnCall);
            this.tabDial.Controls.Add(this.ddSelectedLine);
            this.tabDial.Controls.Add(this.btnDialPound);
            this.tabDial.Controls.Add(this.btnDial0);
            this.tabDial.Controls.Add(this.btnHold);
            this.tabDial.Controls.Add(this.btnDialStar);
            this.tabDial.Controls.Add(this.btnTransfer);
            this.tabDial.Controls.Add(this.btnDial9);
            this.tabDial.Controls.Add(this.btnDial8);
            this.tabDial.Controls.Add(this.btnDial7);
            this.tabDial.Controls.Add(this.btnDial6);
            this.tabDial.Controls.Add(this.btnDial5);
            this.tabDial.Controls.Add(this.btnDial4);
            this.tabDial.Controls.Add(this.btnDial3);
            this.tabDial.Controls.Add(this.btnDial2);
            this.tabDial.Controls.Add(this.btnDial1);
            this.tabDial.Controls.Add(this.txtDial);
            this.tabDial.Location = new System.Drawing.Point(4, 22);
            this.tabDial.Name = "tabDial";
            this.tabDial.Padding = new System.Windows.Forms.Padding(3);
            this.tabDial.Size = new System.Drawing.Size(257, 227);
            this.tabDial.TabIndex = 0;
            this.tabDial.Text = "Dial";
            this.tabDial.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(137, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(21, 25);
            this.btnClear.TabIndex = 28;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "X";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCall
            // 
            this.btnCall.BackColor = System.Drawing.Color.Transparent;
            this.btnCall.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(197)))), ((int)(((byte)(215)))));
            this.btnCall.Location = new System.Drawing.Point(163, 6);
            this.btnCall.Name = "btnCall";
            this.btnCall.Size = new System.Drawing.Size(73, 25);
            this.btnCall.TabIndex = 27;
            this.btnCall.Text = "Call";
            this.btnCall.ArrowClick += new GalleMex.Controls.MenuButton.ArrowClickEventHandler(this.btnCall2_ArrowClick);
            this.btnCall.Click += new System.EventHandler(this.btnCall2_Click);
            // 
            // ddSelectedLine
            // 
            this.ddSelectedLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddSelectedLine.FormattingEnabled = true;
            this.ddSelectedLine.Location = new System.Drawing.Point(17, 167);
            this.ddSelectedLine.Name = "ddSelectedLine";
            this.ddSelectedLine.Size = new System.Drawing.Size(219, 21);
            this.ddSelectedLine.TabIndex = 5;
            this.ddSelectedLine.TabStop = false;
            this.ddSelectedLine.SelectionChangeCommitted += new System.EventHandler(this.ddSelectedLine_SelectionChangeCommitted);
            // 
            // btnDialPound
            // 
            this.btnDialPound.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDialPound.Location = new System.Drawing.Point(162, 129);
            this.btnDialPound.Name = "btnDialPound";
            this.btnDialPound.Size = new System.Drawing.Size(74, 32);
            this.btnDialPound.TabIndex = 25;
            this.btnDialPound.TabStop = false;
            this.btnDialPound.Text = "#";
            this.btnDialPound.UseVisualStyleBackColor = true;
            // 
            // btnDial0
            // 
            this.btnDial0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDial0.Location = new System.Drawing.Point(88, 129);
            this.btnDial0.Name = "btnDial0";
            this.btnDial0.Size = new System.Drawing.Size(75, 32);
            this.btnDial0.TabIndex = 24;
            this.btnDial0.TabStop = false;
            this.btnDial0.Text = "0\r\n+\r\n";
            this.btnDial0.UseVisualStyleBackColor = true;
            // 
            // btnHold
            // 
            this.btnHold.Location = new System.Drawing.Point(98, 197);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(75, 23);
            this.btnHold.TabIndex = 1;
            this.btnHold.TabStop = false;
            this.btnHold.Text = "Hold";
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // btnDialStar
            // 
            this.btnDialStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDialStar.Location = new System.Drawing.Point(17, 129);
            this.btnDialStar.Name = "btnDialStar";
            this.btnDialStar.Size = new System.Drawing.Size(72, 32);
            this.btnDialStar.TabIndex = 23;
            this.btnDialStar.TabStop = false;
            this.btnDialStar.Text = "*\r\n";
            this.btnDialStar.UseVisualStyleBackColor = true;
            // 
            // btnTransfer
            // 
            this.btnTransfer.Location = new System.Drawing.Point(17, 197);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(75, 23);
            this.btnTransfer.TabIndex = 0;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.UseVisualStyleBackColor = true;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // btnDial9
            // 
            this.btnDial9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDial9.Location = new System.Drawing.Point(162, 97);
            this.btnDial9.Name = "btnDial9";
            this.btnDial9.Size = new System.Drawing.Size(74, 32);
            this.btnDial9.TabIndex = 22;
            this.btnDial9.TabStop = false;
            this.btnDial9.Text = "9\r\nWXYZ";
            this.btnDial9.UseVisualStyleBackColor = true;
            // 
            // btnDial8
            // 
            this.btnDial8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDial8.Location = new System.Drawing.Point(88, 97);
            this.btnDial8.Name = "btnDial8";
            this.btnDial8.Size = new System.Drawing.Size(75, 32);
            this.btnDial8.TabIndex = 21;
            this.btnDial8.TabStop = false;
            this.btnDial8.Text = "8\r\nTUV\r\n";
            this.btnDial8.UseVisualStyleBackColor = true;
            // 
            // btnDial7
            // 
            this.btnDial7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDial7.Location = new System.Drawing.Point(17, 97);
            this.btnDial7.Name = "btnDial7";
            this.btnDial7.Size = new System.Drawing.Size(72, 32);
            this.btnDial7.TabIndex = 20;
            this.btnDial7.TabStop = false;
            this.btnDial7.Text = "7\r\nPQRS";
            this.btnDial7.UseVisualStyleBackColor = true;
            // 
            // btnDial6
            // 
            this.btnDial6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDial6.Location = new System.Drawing.Point(162, 65);
            this.btnDial6.Name = "btnDial6";
            this.btnDial6.Size = new System.Drawing.Size(74, 32);
            this.btnDial6.TabIndex = 19;
            this.btnDial6.TabStop = false;
            this.btnDial6.Text = "6\r\nMNO";
            this.btnDial6.UseVisualStyleBackColor = true;
            // 
            // btnDial5
            // 
            this.btnDial5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDial5.Location = new System.Drawing.Point(88, 65);
            this.btnDial5.Name = "btnDial5";
            this.btnDial5.Size = new System.Drawing.Size(75, 32);
            this.btnDial5.TabIndex = 18;
            this.btnDial5.TabStop = false;
            this.btnDial5.Text = "5\r\nJKL\r\n";
            this.btnDial5.UseVisualStyleBackColor = true;
            // 
            // btnDial4
            // 
            this.btnDial4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDial4.Location = new System.Drawing.Point(17, 65);
            this.btnDial4.Name = "btnDial4";
            this.btnDial4.Size = new System.Drawing.Size(72, 32);
            this.btnDial4.TabIndex = 17;
            this.btnDial4.TabStop = false;
            this.btnDial4.Text = "4\r\nGHI";
            this.btnDial4.UseVisualStyleBackColor = true;
            // 
            // btnDial3
            // 
            this.btnDial3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDial3.ForeColor = System.Drawing.Color.Black;
            this.btnDial3.Location = new System.Drawing.Point(162, 33);
            this.btnDial3.Name = "btnDial3";
            this.btnDial3.Size = new System.Drawing.Size(74, 32);
            this.btnDial3.TabIndex = 16;
            this.btnDial3.TabStop = false;
            this.btnDial3.Text = "3\r\nDEF";
            this.btnDial3.UseVisualStyleBackColor = true;
            // 
            // btnDial2
            // 
            this.btnDial2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDial2.Location = new System.Drawing.Point(88, 33);
            this.btnDial2.Name = "btnDial2";
            this.btnDial2.Size = new System.Drawing.Size(75, 32);
            this.btnDial2.TabIndex = 15;
            this.btnDial2.TabStop = false;
            this.btnDial2.Text = "2\r\nABC\r\n";
            this.btnDial2.UseVisualStyleBackColor = true;
            // 
            // btnDial1
            // 
            this.btnDial1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDial1.Location = new System.Drawing.Point(17, 33);
            this.btnDial1.Name = "btnDial1";
            this.btnDial1.Size = new System.Drawing.Size(72, 32);
            this.btnDial1.TabIndex = 14;
            this.btnDial1.TabStop = false;
            this.btnDial1.Text = "1";
            this.btnDial1.UseVisualStyleBackColor = true;
            // 
            // txtDial
            // 
            this.txtDial.Location = new System.Drawing.Point(17, 8);
            this.txtDial.Name = "txtDial";
            this.txtDial.Size = new System.Drawing.Size(118, 20);
            this.txtDial.TabIndex = 0;
            this.txtDial.TabStop = false;
            // 
            // tabMyCallLogs
            // 
            this.tabMyCallLogs.Controls.Add(this.hlMyCallLogs);
            this.tabMyCallLogs.Location = new System.Drawing.Point(4, 22);
            this.tabMyCallLogs.Name = "tabMyCallLogs";
            this.tabMyCallLogs.Padding = new System.Windows.Forms.Padding(3);
            this.tabMyCallLogs.Size = new System.Drawing.Size(257, 227);
            this.tabMyCallLogs.TabIndex = 1;
            this.tabMyCallLogs.Text = "My Call Logs";
            this.tabMyCallLogs.UseVisualStyleBackColor = true;
            // 
            // hlMyCallLogs
            // 
            this.hlMyCallLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hlMyCallLogs.BackColor = System.Drawing.SystemColors.Control;
            this.hlMyCallLogs.ItemHeight = 150;
            this.hlMyCallLogs.Location = new System.Drawing.Point(-4, -7);
            this.hlMyCallLogs.Margin = new System.Windows.Forms.Padding(4);
            this.hlMyCallLogs.Name = "hlMyCallLogs";
            this.hlMyCallLogs.RowColor = System.Drawing.SystemColors.Control;
            this.hlMyCallLogs.RowColorAlt = System.Drawing.Color.Silver;
            this.hlMyCallLogs.Size = new System.Drawing.Size(261, 234);
            this.hlMyCallLogs.TabIndex = 0;
            // 
            // tabRecentCalls
            // 
            this.tabRecentCalls.Controls.Add(this.hlRecentCalls);
            this.tabRecentCalls.Location = new System.Drawing.Point(4, 22);
            this.tabRecentCalls.Name = "tabRecentCalls";
            this.tabRecentCalls.Size = new System.Drawing.Size(257, 227);
            this.tabRecentCalls.TabIndex = 2;
            this.tabRecentCalls.Text = "Recent Calls";
            this.tabRecentCalls.UseVisualStyleBackColor = true;
            // 
            // hlRecentCalls
            // 
            this.hlRecentCalls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hlRecentCalls.BackColor = System.Drawing.SystemColors.Control;
            this.hlRecentCalls.ItemHeight = 150;
            this.hlRecentCalls.Location = new System.Drawing.Point(-4, -7);
            this.hlRecentCalls.Margin = new System.Windows.Forms.Padding(4);
            this.hlRecentCalls.Name = "hlRecentCalls";
            this.hlRecentCalls.RowColor = System.Drawing.SystemColors.Control;
            this.hlRecentCalls.RowColorAlt = System.Drawing.Color.Silver;
            this.hlRecentCalls.Size = new System.Drawing.Size(261, 234);
            this.hlRecentCalls.TabIndex = 0;
            // 
            // tabContacts
            // 
            this.tabContacts.Controls.Add(this.hlContacts);
            this.tabContacts.Location = new System.Drawing.Point(4, 22);
            this.tabContacts.Name = "tabContacts";
            this.tabContacts.Size = new System.Drawing.Size(257, 227);
            this.tabContacts.TabIndex = 3;
            this.tabContacts.Text = "Contacts";
            this.tabContacts.UseVisualStyleBackColor = true;
            // 
            // hlContacts
            // 
            this.hlContacts.ItemHeight = 150;
            this.hlContacts.Location = new System.Drawing.Point(-4, -7);
            this.hlContacts.Margin = new System.Windows.Forms.Padding(4);
            this.hlContacts.Name = "hlContacts";
            this.hlContacts.RowColor = System.Drawing.SystemColors.Control;
            this.hlContacts.RowColorAlt = System.Drawing.Color.Silver;
            this.hlContacts.Size = new System.Drawing.Size(261, 234);
            this.hlContacts.TabIndex = 0;
            // 
            // globalPanel
            // 
            this.globalPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.globalPanel.Controls.Add(this.label1);
            this.globalPanel.Controls.Add(this.tbSpeakerVolume);
            this.globalPanel.Controls.Add(this.btnMute);
            this.globalPanel.Location = new System.Drawing.Point(10, 292);
            this.globalPanel.Name = "globalPanel";
            this.globalPanel.Size = new System.Drawing.Size(265, 34);
            this.globalPanel.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(74, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Speaker:";
            // 
            // tbSpeakerVolume
            // 
            this.tbSpeakerVolume.Location = new System.Drawing.Point(118, 9);
            this.tbSpeakerVolume.Maximum = 255;
            this.tbSpeakerVolume.Name = "tbSpeakerVolume";
            this.tbSpeakerVolume.Size = new System.Drawing.Size(143, 45);
            this.tbSpeakerVolume.TabIndex = 2;
            this.tbSpeakerVolume.TabStop = false;
            this.tbSpeakerVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbSpeakerVolume.Scroll += new System.EventHandler(this.tbSpeakerVolume_Scroll);
            // 
            // btnMute
            // 
            this.btnMute.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnMute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnMute.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMute.Location = new System.Drawing.Point(5, 6);
            this.btnMute.Name = "btnMute";
            this.btnMute.Size = new System.Drawing.Size(60, 23);
            this.btnMute.TabIndex = 4;
            this.btnMute.TabStop = false;
            this.btnMute.Text = "Mute";
            this.btnMute.UseVisualStyleBackColor = true;
            this.btnMute.Click += new System.EventHandler(this.btnMute_Click);
            // 
            // lvAccounts
            // 
            this.lvAccounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chBrand,
            this.chExtension,
            this.chStatus});
            this.lvAccounts.FullRowSelect = true;
            this.lvAccounts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvAccounts.Location = new System.Drawing.Point(10, 27);
            this.lvAccounts.Name = "lvAccounts";
            this.lvAccounts.Scrollable = false;
            this.lvAccounts.Size = new System.Drawing.Size(266, 9);
            this.lvAccounts.TabIndex = 5;
            this.lvAccounts.TabStop = false;
            this.lvAccounts.UseCompatibleStateImageBehavior = false;
            this.lvAccounts.View = System.Windows.Forms.View.Details;
            this.lvAccounts.SelectedIndexChanged += new System.EventHandler(this.lvAccounts_SelectedIndexChanged);
            this.lvAccounts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvAccounts_KeyPress);
            // 
            // chBrand
            // 
            this.chBrand.Text = "Brand";
            this.chBrand.Width = 113;
            // 
            // chExtension
            // 
            this.chExtension.Text = "Extension";
            this.chExtension.Width = 63;
            // 
            // chStatus
            // 
            this.chStatus.Text = "Status";
            this.chStatus.Width = 91;
            // 
            // frmCommunicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 330);
            this.Controls.Add(this.lvAccounts);
            this.Controls.Add(this.globalPanel);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmCommunicator";
            this.Text = "BridaNix Communicator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommunicator_FormClosing);
            this.Load += new System.EventHandler(this.frmCommunicator_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmCommunicator_KeyPress);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabDial.ResumeLayout(false);
            this.tabDial.PerformLayout();
            this.tabMyCallLogs.ResumeLayout(false);
            this.tabRecentCalls.ResumeLayout(false);
            this.tabContacts.ResumeLayout(false);
            this.globalPanel.ResumeLayout(false);
            this.globalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeakerVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The main menu strip
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        /// <summary>
        /// The file menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        /// <summary>
        /// The quit menu item under file
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        /// <summary>
        /// The manage menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem manageToolStripMenuItem;
        /// <summary>
        /// The help menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        /// <summary>
        /// The about menu item under Help
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// the main tab control of the form
        /// </summary>
        private System.Windows.Forms.TabControl tabMain;
        /// <summary>
        /// the dial pad tab
        /// </summary>
        private System.Windows.Forms.TabPage tabDial;
        /// <summary>
        /// the my call log tab
        /// </summary>
        private System.Windows.Forms.TabPage tabMyCallLogs;
        /// <summary>
        /// the recent call tab
        /// </summary>
        private System.Windows.Forms.TabPage tabRecentCalls;
        /// <summary>
        /// The panel for the mute and the volume slider
        /// </summary>
        private System.Windows.Forms.Panel globalPanel;
        /// <summary>
        /// Main volume slider
        /// </summary>
        private System.Windows.Forms.TrackBar tbSpeakerVolume;
        /// <summary>
        /// The hold button
        /// </summary>
        private System.Windows.Forms.Button btnHold;
        /// <summary>
        /// The transfer button
        /// </summary>
        private System.Windows.Forms.Button btnTransfer;
        /// <summary>
        /// Recent calls field
        /// </summary>
        private HyperList hlRecentCalls;
        /// <summary>
        /// my call log field
        /// </summary>
        private HyperList hlMyCallLogs;
        /// <summary>
        /// Text box where the number to dial is displayed
        /// </summary>
        private System.Windows.Forms.TextBox txtDial;
        /// <summary>
        /// dtmf # button
        /// </summary>
        private System.Windows.Forms.Button btnDialPound;
        /// <summary>
        /// dtmf 0 button
        /// </summary>
        private System.Windows.Forms.Button btnDial0;
        /// <summary>
        /// dtmf * button
        /// </summary>
        private System.Windows.Forms.Button btnDialStar;
        /// <summary>
        /// dtmf 9 button
        /// </summary>
        private System.Windows.Forms.Button btnDial9;
        /// <summary>
        /// dtmf 8 button
        /// </summary>
        private System.Windows.Forms.Button btnDial8;
        /// <summary>
        /// dtmf 7 button
        /// </summary>
        private System.Windows.Forms.Button btnDial7;
        /// <summary>
        /// dtmf 6 button
        /// </summary>
        private System.Windows.Forms.Button btnDial6;
        /// <summary>
        /// dtmf 5 button
        /// </summary>
        private System.Windows.Forms.Button btnDial5;
        /// <summary>
        /// dtmf 4 button
        /// </summary>
        private System.Windows.Forms.Button btnDial4;
        /// <summary>
        /// dtmf 3 button
        /// </summary>
        private System.Windows.Forms.Button btnDial3;
        /// <summary>
        /// dtmf 2 button
        /// </summary>
        private System.Windows.Forms.Button btnDial2;
        /// <summary>
        /// dtmf 1 button
        /// </summary>
        private System.Windows.Forms.Button btnDial1;
        /// <summary>
        /// drop down
        /// </summary>
        private System.Windows.Forms.ComboBox ddSelectedLine;
        /// <summary>
        /// accounts menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem accountsToolStripMenuItem;
        /// <summary>
        /// settings menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        /// <summary>
        /// tab contacts field
        /// </summary>
        private System.Windows.Forms.TabPage tabContacts;
        /// <summary>
        /// Hypers list for contacts field
        /// </summary>
        private HyperList hlContacts;
        /// <summary>
        /// bridanix menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem bridaNixToolStripMenuItem;
        /// <summary>
        /// go to menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem gotoToolStripMenuItem;
        /// <summary>
        /// new call log menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem newCallLogToolStripMenuItem;
        /// <summary>
        /// speaker label
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// the mute button
        /// </summary>
        private System.Windows.Forms.Button btnMute;
        /// <summary>
        /// the account list view
        /// </summary>
        private System.Windows.Forms.ListView lvAccounts;
        /// <summary>
        /// brand column header
        /// </summary>
        private System.Windows.Forms.ColumnHeader chBrand;
        /// <summary>
        /// extension column header
        /// </summary>
        private System.Windows.Forms.ColumnHeader chExtension;
        /// <summary>
        /// status column header
        /// </summary>
        private System.Windows.Forms.ColumnHeader chStatus;
        /// <summary>
        /// topics menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem topicsToolStripMenuItem;
        /// <summary>
        /// The call button
        /// </summary>
        private MenuButton btnCall;
        /// <summary>
        /// The clear button
        /// </summary>
        private System.Windows.Forms.Button btnClear;

        #region Private Members
        /// <summary>
        /// Starts true to match the initial "Call" text.
        /// </summary>
        bool CallButton = true;
        readonly Color color_Call = Color.FromArgb(35, 220, 55);
        readonly Color color_HangUp = Color.FromArgb(220, 40, 40);
        /// <summary>
        /// The availability menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem availabilityToolStripMenuItem;
        /// <summary>
        /// the available menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem availableToolStripMenuItem;
        /// <summary>
        /// The unavailable menu item
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem unavailableToolStripMenuItem;
        #endregion
        #endregion

    }
}
