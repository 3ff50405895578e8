/*
 * Manages one signed-in account and connects the web services in BridaNixServices to the SIP lines
 * in SIPAccount. Init must run first, because it creates Services, fills SipAccounts and starts
 * the heartbeat, and almost every other member uses those fields. Most server calls run on a new
 * thread each, log their errors and return nothing, and their delegates are called on that thread.
 * The heartbeat is one GET request at a time. Its callback acts on the JSON notification it gets
 * back and then sends the next request. SelectedAccount picks the line that call and hold controls
 * act on, and only that line is kept off hold.
 */
using GalleMex.Data;
using GalleMex.Delegates;
using GalleMex.Forms;
using GalleMex.Heartbeat;
using GalleMex.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace GalleMex.BridaNix_Connection
{
    public class BridaNixAccount
    {
        #region Properties
        public bool LoggedIn;
        public string Username;
        public string Password;
        public string ServerAddress;
        public bool RememberMe;

        /// <summary>
        /// Cache for LoginHandShake. lastShook starts at MinValue, so the first read always fetches
        /// a token.
        /// </summary>
        private string HandShake = "";
        private DateTime lastShook = DateTime.MinValue;

        public List<Guid> createGuids = new List<Guid>();

        public string LoginHandShake
        {
            get
            {
                // A token is reused for ten minutes after it is fetched. A read at minute 9
                // returns the cached value, and a read at minute 11 fetches a new one. If
                // GetHandShake throws, lastShook stays unchanged, so the next read tries again.
                if (lastShook.AddMinutes(10) < DateTime.Now)
                {
                    HandShake = Services.GetHandShake(Username, Password);
                    lastShook = DateTime.Now;
                }
                return HandShake;
            }
        }

        public string UserId
        {
            get
            {
                // UserID is -1 when Login found no account or failed.
                return UserID.ToString();
            }
        }

        private BridaNixServices Services;

        /// <summary>
        /// One entry per PhoneCredentials returned by Login, in the same order. HasPhone and
        /// SelectedAccount index into this array.
        /// </summary>
        private SIPAccount[] SipAccounts;

        /// <summary>
        /// An int field starts at 0, so account 0 counts as selected after Init. SetSipAccount and
        /// the Enable, Disable and toggle methods treat -1 as no selection.
        /// </summary>
        public int SelectedAccount;

        private int UserID;
        #endregion

        #region Constructors
        public BridaNixAccount(string username, string password, string serverAddress, bool rememberMe)
        {
            Username = username;
            Password = password;
            ServerAddress = serverAddress;
            RememberMe = rememberMe;
        }
        #endregion

        #region Functions


        #region Call Login
        /// <summary>
        /// Connects and logs into BridaNix. Will start the status and set the account to Available
        /// </summary>
        /// <param name="numOfAccounts">Number of accounts being loaded</param>
        public bool Init(int numOfAccounts)
        {
            try
            {
                LogHelper.CommunicatorLogger.Add("Account Init Called", LogLevels.Normal);
                LogHelper.CommunicatorLogger.Flush();

                // The splash is shown before any network call, and every exit path below closes it
                // again.
                frmLoadingSplash.ShowSplashScreen(numOfAccounts);
                frmLoadingSplash.SetStatus("Connecting to BridaNix services");

                Services = new BridaNixServices();

                Services.Init(ServerAddress);

                // Login returns an empty array both when the user has no SIP accounts and when any
                // setting fails to parse, so both cases end in the branch below.
                PhoneCredentials[] sipAccountCreds = Services.Login(Username, Password, out UserID);

                if (sipAccountCreds.Length == 0)
                {
                    LogHelper.CommunicatorLogger.Add("Account Init Returned false - No SipAccountCreds", LogLevels.Normal);
                    LogHelper.CommunicatorLogger.Flush();
                    frmLoadingSplash.SetStatus("Could not connect or account is missing SIP credentials");
                    // Keeps the failure message readable on the splash for 1.5 seconds before the
                    // form closes.
                    Thread.Sleep(1500);
                    frmLoadingSplash.CloseForm();
                    return false;
                }

                frmLoadingSplash.SetStatus("Connecting to SIP server");

                SipAccounts = new SIPAccount[sipAccountCreds.Length];

                for (int i = 0; i < SipAccounts.Length; i++)
                {
                    // Each line is given this account as its owner and is initialised in turn. An
                    // exception here reaches the outer catch, and Init returns false.
                    SipAccounts[i] = new SIPAccount(sipAccountCreds[i], ServerAddress, this);
                    SipAccounts[i].Init();
                }

                frmLoadingSplash.SetStatus("Account loaded");

                // Marking the user available runs on its own thread, so Init does not wait for it.
                // A failure is only logged, and Init still reports success.
                Thread availabilityThread = new Thread(new ThreadStart(delegate
                {
                    try
                    {


                        Services.SetAvailability(Username, Password, true);

                    }
                    catch (Exception e)
                    {
                        LogHelper.ErrorLogger.Add("STAccount - Init: ", LogLevels.Normal);
                        LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                        LogHelper.ErrorLogger.Flush();
                    }
                }));

                availabilityThread.Start();

                // StartHeartbeat needs Services and SipAccounts[0], so it must come after the
                // loop. If its URL cannot be built, the exception is caught below and Init returns
                // false, even though the lines were already initialised.
                StartHeartbeat();

                frmLoadingSplash.CloseForm();

                // LoggedIn is set only on full success. Failures leave it unchanged.
                LoggedIn = true;

                return true;
            }
            catch (Exception e)
            {
                LogHelper.ErrorLogger.Add("STAccount - Init: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                LogHelper.ErrorLogger.Flush();
                frmLoadingSplash.CloseForm();
                return false;
            }
        }

        #endregion

        #region Call Log Services

        // This function builds the URL for a specific track page
        public string BuildTrackUrl(TrackUrl trackPage, Dictionary<string, string> replacements = null)
        {
            try
            {

                string trackUrl = "";

                // Every URL uses the first line's credentials, whichever line is selected. Reading
                // LoginHandShake can fetch a fresh token over the network.
                trackUrl += ServerAddress + SipAccounts[0].Credentials.UrlLoginWithHandshake.Replace("%HANDSHAKE%", HttpUtility.UrlEncode(LoginHandShake));

                switch (trackPage)
                {
                    case TrackUrl.AddCallLog:

                        string addcallurlPart = SipAccounts[0].Credentials.UrlAddCallLog;

                        if (replacements != null)
                        {
                            addcallurlPart = addcallurlPart.Replace("%CALLERPHONE%", (replacements.ContainsKey("%CALLERPHONE%") ? replacements["%CALLERPHONE%"] : ""));
                            addcallurlPart = addcallurlPart.Replace("%CALLERNAME%", (replacements.ContainsKey("%CALLERNAME%") ? replacements["%CALLERNAME%"] : ""));
                            addcallurlPart = addcallurlPart.Replace("%GROUPID%", (replacements.ContainsKey("%GROUPID%") ? replacements["%GROUPID%"] : ""));
                            addcallurlPart = addcallurlPart.Replace("%AGENTID%", (replacements.ContainsKey("%AGENTID%") ? replacements["%AGENTID%"] : ""));

                            createGuids.Add(Guid.NewGuid());

                            if (replacements.ContainsKey("%NOTIFICATIONGUID%"))
                            {
                                addcallurlPart += "&notificationguid=" + replacements["%NOTIFICATIONGUID%"];
                            }

                            addcallurlPart += "&VoipMode=true";
                        }

                        // The redirect part is URL-encoded twice, so an "&" in it becomes "%26"
                        // and then "%2526". It stays one query value of the outer URL and is still
                        // encoded once after the outer URL is decoded.
                        trackUrl += "&RedirectUrl=" + HttpUtility.UrlEncode(HttpUtility.UrlEncode(addcallurlPart));

                        break;
                    case TrackUrl.EditCallLog_AutoCreated:
                    case TrackUrl.EditCallLog:

                        // EditCallLog_AutoCreated falls through to this case. The two differ only
                        // by the extra flag added below, and that flag is added only when
                        // replacements is not null.
                        string editCallUrlPart = SipAccounts[0].Credentials.UrlEditCallLog;

                        if (replacements != null)
                        {
                            editCallUrlPart = editCallUrlPart.Replace("%CALLLOGID%", (replacements.ContainsKey("%CALLLOGID%") ? replacements["%CALLLOGID%"] : ""));

                            editCallUrlPart += "&VoipMode=true";
                            if (trackPage == TrackUrl.EditCallLog_AutoCreated)
                            {
                                editCallUrlPart += "&VoipAutoCreate=true";
                            }
                        }

                        trackUrl += "&RedirectUrl=" + HttpUtility.UrlEncode(HttpUtility.UrlEncode(editCallUrlPart));

                        break;
                    case TrackUrl.Heartbeat:

                        string heartbeatpart = SipAccounts[0].Credentials.UrlAsyncHeartbeat;
                        heartbeatpart = heartbeatpart.Replace("%HANDSHAKE%", HttpUtility.UrlEncode(LoginHandShake));

                        // Unlike the other cases, this replaces the login URL built above instead
                        // of appending to it, so the heartbeat goes straight to the server address
                        // plus its own path with the handshake.
                        trackUrl = this.ServerAddress + heartbeatpart;

                        break;
                    case TrackUrl.Help:

                        // The help URL is returned exactly as stored, without the server address
                        // or handshake.
                        trackUrl = SipAccounts[0].Credentials.UrlHelp;

                        break;

                }

                return trackUrl;
            }
            catch (Exception e)
            {
                LogHelper.ErrorLogger.Add("STAccount - BuildTrackUrl: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                LogHelper.ErrorLogger.Flush();
                // Callers get an empty string on any failure, for example a failed handshake
                // fetch. WebRequest.Create rejects an empty string, which is what the heartbeat
                // retry loop depends on.
                return "";
            }
        }

		public void CreateCallLog(string phoneNumber, string subject, bool incoming, int groupID, int departmentID, string userID, CreateCallLogDelegate del, Guid? phone = null)
        {
            // The server call and the del callback both run on this new thread, not the caller's.
            // Callers that touch UI must marshal back themselves.
            Thread createCall = new Thread(new ThreadStart(delegate
            {
                try
                {
                    Services.CreateCallLog(Username, Password, subject, phoneNumber, incoming, groupID, departmentID, userID, del, phone);
                }
                catch (Exception e)
                {
                    LogHelper.ErrorLogger.Add("STAccount - CreateCallLog: ", LogLevels.Normal);
                    LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                    LogHelper.ErrorLogger.Flush();
                }
            }));

            createCall.Start();
        }

        public void DeleteCallLog(int id)
        {
            // An id of -1 sends nothing and starts no thread.
            if (id == -1)
            {
                return;
            }

            Thread deleteCall = new Thread(new ThreadStart(delegate
            {
                try
                {
                    Services.DeleteCallLog(Username, Password, id);
                }
                catch (Exception e)
                {
                    LogHelper.ErrorLogger.Add("STAccount - DeleteCallLog: ", LogLevels.Normal);
                    LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                    LogHelper.ErrorLogger.Flush();
                }
            }));

            deleteCall.Start();
        }

        public void ModifyCallLog(int id, CallLogService.ArrayOfString parameters)
        {
            // An id of -1 sends nothing, as in DeleteCallLog.
            if (id == -1)
            {
                return;
            }

            Thread modifyCall = new Thread(new ThreadStart(delegate
            {
                try
                {
                    Services.ModifyCallLog(Username, Password, id, parameters);
                }
                catch (Exception e)
                {
                    LogHelper.ErrorLogger.Add("STAccount - ModifyCallLog: ", LogLevels.Normal);
                    LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                    LogHelper.ErrorLogger.Flush();
                }
            }));

            modifyCall.Start();
        }

        #endregion

        #region General Functions

        #region Phone Info

        public bool HasPhone(Guid id, out int index)
        {
            // On a match, index is the position in SipAccounts. When nothing matches, it ends at
            // SipAccounts.Length, so callers must check the return value before using index.
            index = 0;
            foreach (SIPAccount sip in SipAccounts)
            {
                if (sip.PhoneID == id)
                {
                    return true;
                }
                index++;
            }
            return false;
        }

        #endregion

        #region Status

        public void Enable()
        {
            // When nothing is selected, account 0 is selected first. SetSipAccount already unholds
            // it, and the line below does so again.
            if (SelectedAccount == -1)
            {
                SetSipAccount(0);
            }

            SipAccounts[SelectedAccount].UnHold();
        }

        public void Disable()
        {
            if (SelectedAccount == -1)
            {
                // Selecting account 0 unholds it, and the next line puts it back on hold.
                SetSipAccount(0);
            }

            SipAccounts[SelectedAccount].Hold();
        }

        #endregion

        #region Online / Away


        public void SetAFKStatus(bool goAFK)
        {
            // Runs on a new thread. Errors are logged and not reported to the caller.
            Thread afk = new Thread(new ThreadStart(delegate
            {
                try
                {
                    Services.SetAFKStatus(Username, Password, goAFK);
                }
                catch (Exception e)
                {
                    LogHelper.ErrorLogger.Add("STAccount - SetAFKStatus: ", LogLevels.Normal);
                    LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                    LogHelper.ErrorLogger.Flush();
                }
            }));

            afk.Start();
        }

        #endregion

        #region Call Control

        public void Call(string number, bool isPersonal)
        {
            SipAccounts[SelectedAccount].Call(number, isPersonal);
        }

        public void HangUp()
        {
            SipAccounts[SelectedAccount].HangUp();
        }

        public bool ToggleMute()
        {
            if (SelectedAccount == -1)
            {
                SetSipAccount(0);
            }

            return SipAccounts[SelectedAccount].ToggleMute();
        }

        public bool ToggleHold()
        {
            if (SelectedAccount == -1)
            {
                SetSipAccount(0);
            }

            // Flips the hold state of the selected line and returns the new state, so true means
            // the line is now held.
            if (SipAccounts[SelectedAccount].IsHeld)
            {
                SipAccounts[SelectedAccount].UnHold();
            }
            else
            {
                SipAccounts[SelectedAccount].Hold();
            }

            return SipAccounts[SelectedAccount].IsHeld;
        }

        public void DialPress(char character)
        {
            SipAccounts[SelectedAccount].DialPress(character);
        }

        #endregion

        #region Call Logs

        public void GetCallLogs(GetCallLogsDelegate callLogDel)
        {
            // The delegate is invoked on this worker thread with the server's call logs.
            Thread getCallLogs = new Thread(new ThreadStart(delegate
            {
                try
                {
                    Services.GetCallLogs(Username, Password, UserID, callLogDel);
                }
                catch (Exception e)
                {
                    LogHelper.ErrorLogger.Add("STAccount - GetCallLogs: ", LogLevels.Normal);
                    LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                    LogHelper.ErrorLogger.Flush();
                }
            }));

            getCallLogs.Start();
        }


        #endregion

        #region Contacts
        public void GetContacts(GetContactsDelegate del)
        {
            Thread getContacts = new Thread(new ThreadStart(delegate
            {
                try
                {


                    Services.GetContacts(Username, Password, del);

                }
                catch (Exception e)
                {
                    LogHelper.ErrorLogger.Add("STAccount - GetContacts: ", LogLevels.Normal);
                    LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                    LogHelper.ErrorLogger.Flush();
                }
            }));

            getContacts.Start();
        }


        #endregion

        #region Sip Accounts

        public SIPAccount GetSelectedVoipAccount()
        {
            return SipAccounts[SelectedAccount];
        }

        public bool SetSipAccount(int index)
        {
            // Returns false and changes nothing when the index is already selected. A switch puts
            // the old line on hold before unholding the new one, so only one line is ever off
            // hold.
            if (index == SelectedAccount)
            {
                return false;
            }

            if (SelectedAccount != -1)
            {
                SipAccounts[SelectedAccount].Hold();
            }

            SelectedAccount = index;

            SipAccounts[SelectedAccount].UnHold();


            return true;
        }

        #endregion

        #region Heartbeat

        HttpWebRequest heartbeat;

        public void StartHeartbeat()
        {
            // Sends the first request. Every later request is sent by HeartbeatResult itself, so
            // this should be called once per account.
            heartbeat = (HttpWebRequest)WebRequest.Create(BuildTrackUrl(TrackUrl.Heartbeat));
            heartbeat.Method = "GET";


            heartbeat.BeginGetResponse(new AsyncCallback(HeartbeatResult), heartbeat);
        }

        /// <summary>
        /// Runs on a thread-pool thread when the GET completes or fails. It reads the shared
        /// heartbeat field, which is reassigned only after EndGetResponse, so only one request is
        /// in flight at a time.
        /// </summary>
        private void HeartbeatResult(IAsyncResult res)
        {
            bool makeCall = false;
            string number = "";

            try
            {
                // A failed or timed-out request throws here. The catch logs it, and the code below
                // still sends the next request.
                WebResponse webResponse = heartbeat.EndGetResponse(res);
                string response = "";

                using (var sr = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                {
                    response = sr.ReadToEnd();
                }

                // An empty or whitespace-only body is skipped without parsing.
                if (!string.IsNullOrWhiteSpace(response))
                {
                    AsyncNotification notification = Newtonsoft.Json.JsonConvert.DeserializeObject<AsyncNotification>(response);

                    switch (notification.AsyncNotificationType)
                    {
                        case AsyncNotificationTypes.AgentAvailable:
                            SwapAvailability(true);
                            break;
                        case AsyncNotificationTypes.AgentAway:
                            SwapAvailability(false);
                            break;
                        case AsyncNotificationTypes.CallLogAdded:
                            CallLogAdded(notification.AddedItemGuid, notification.AddedItemID);
                            break;
                        case AsyncNotificationTypes.PlaceCall:
                            // The call is only noted here and handled after the try block.
                            makeCall = true;
                            number = notification.PhoneNumber;
                            break;
                        default:
                            break;
                    }
                }


            }
            catch (Exception e)
            {
                LogHelper.ErrorLogger.Add("STAccount - HeartbeatResult: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                LogHelper.ErrorLogger.Flush();
            }

            if (makeCall)
            {
                Debugging.Checkpoint();
                Communicator com = Communicator.Get();
                // Invoke runs the delegate on the UI thread and waits for it, so the next
                // heartbeat is not sent until the track-call form call returns.
                com.MainForm.Invoke(new MethodInvoker(delegate
                {
                    try
                    {


                        com.ShowTrackCallForm(number, this);

                    }
                    catch (Exception e)
                    {
                        LogHelper.ErrorLogger.Add("STAccount - HeartbeatResult: ", LogLevels.Normal);
                        LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                        LogHelper.ErrorLogger.Flush();
                    }
                }));
                Debugging.Checkpoint();
            }

            // The URL is built again each time so that an expired handshake is refreshed before
            // the next request. While it cannot be built (the handshake fetch failed and
            // BuildTrackUrl returned ""), it is tried again after the same pause.
            bool rearmed = false;
            while (!rearmed)
            {
                Thread.Sleep(500);

                try
                {
                    heartbeat = (HttpWebRequest)WebRequest.Create(BuildTrackUrl(TrackUrl.Heartbeat));
                    heartbeat.Method = "GET";

                    heartbeat.BeginGetResponse(new AsyncCallback(HeartbeatResult), heartbeat);
                    rearmed = true;
                }
                catch (Exception e)
                {
                    LogHelper.ErrorLogger.Add("STAccount - HeartbeatResult: ", LogLevels.Normal);
                    LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                    LogHelper.ErrorLogger.Flush();
                }
            }
        }

        #endregion

        #region Settings

        public void GetDevices(out List<string> recording, out List<string> playback)
        {
            // Asks the selected line for its recording and playback device names.
            SipAccounts[SelectedAccount].GetDevices(out recording, out playback);
        }


        public void CallLogAdded(string itemGuid, int itemID)
        {


        }

        public int UploadChunk(int calllogID, int? calllogAttachID, string filename, long startPos, bool isLast, byte[] data)
        {
            LogHelper.CommunicatorLogger.Add("Uploading chunk for " + filename + (calllogAttachID != null ? " with attachID: " + calllogAttachID.Value.ToString() : "") + " at " + startPos.ToString() + ". Is last: " + isLast, LogLevels.Normal);
            LogHelper.CommunicatorLogger.Flush();
            // Runs on the caller's thread, unlike most calls here, so service exceptions reach the
            // caller. Returns the attachment id the server reports.
            return Services.Upload(Username, Password, calllogID, calllogAttachID, filename, startPos, isLast, data);
        }

        #endregion

        public string GetCallLogNumber(int callLogID)
        {
            // Also synchronous. It returns an empty string when the server returns no result.
            return Services.GetCallLogNumber(Username, Password, callLogID);
        }

        public SIPAccount[] GetVoipAccounts()
        {
            return SipAccounts;
        }

        #region Shutdown

        public void Shutdown()
        {
            // Setting the user unavailable runs in the background. The lines are shut down right
            // away, without waiting for that call.
            Thread shutDown = new Thread(new ThreadStart(delegate
            {
                try
                {
                    Services.SetAvailability(Username, Password, false);
                }
                catch (Exception e)
                {
                    LogHelper.ErrorLogger.Add("STAccount - Shutdown: ", LogLevels.Normal);
                    LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                    LogHelper.ErrorLogger.Flush();
                }
            }));

            shutDown.Start();

            foreach (SIPAccount sip in SipAccounts)
            {
                sip.ShutDown();
            }
        }

        #endregion


        #endregion



        public void SetSpeakerVolume(int volume)
        {
            // The same volume is applied to every line, not only the selected one.
            foreach (SIPAccount sip in SipAccounts)
            {
                sip.SetSpeakerVolume(volume);
            }
        }

        public void SetMicVolume(int volume)
        {
            foreach (SIPAccount sip in SipAccounts)
            {
                sip.SetMicVolume(volume);
            }
        }

        public void SwapAvailability(bool isAvailable)
        {
            foreach (SIPAccount sip in SipAccounts)
            {
                // The notified flag is passed unchanged to every line's DoNotDisturb. The
                // communicator is then told to refresh this account's line display.
                sip.DoNotDisturb(isAvailable);
            }

            Communicator.Get().UpdateLineAvail(this);
        }


        #endregion
    }
}
