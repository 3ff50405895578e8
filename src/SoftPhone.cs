/*
 * Turns a PortSIP core into a softphone with several lines for one SIP account. Login creates the
 * per-line Session array and the CallLogIDs array, then initializes the core, sets the user,
 * registers with the server and, when auto-recording is enabled, creates a RecordingController.
 * Call, Answer, Hold, UnHold, HangUp and the transfers act on the line held in currentLine. Each
 * live call is tracked in _activeCallLines by line index. When a call ends, CloseActiveCall moves
 * it into the recent-calls list, saves that list to XML on a background thread, then deletes or
 * updates the remote call log and hands the recording off for upload. _core and _callSessions are
 * created only in Login.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using PortSIP;
using GalleMex.CallLogService;
using GalleMex.Data;
using GalleMex.Delegates;
using GalleMex.Logging;
using static GalleMex.Logging.LogHelper;

namespace GalleMex
{
    public partial class SoftPhone : SIPCallbackEvents
    {
        /// <summary>
        /// Owning account. Its Credentials supply the recording option, the minimum call-log length
        /// and the branding, and its Parent receives the chunked recording uploads.
        /// </summary>
        public readonly SIPAccount Account;
        /// <summary>
        /// Remote call-log id per line, with -1 meaning none. It stays null until Login allocates
        /// one slot per line and sets each to -1.
        /// </summary>
        public int[] CallLogIDs = null;
        /// <summary>
        /// While true, onInviteIncoming rejects every incoming call with 486, even when a line is
        /// free.
        /// </summary>
        private bool DND = false;
        /// <summary>
        /// Set by the registration callbacks. onRegisterFailure reads the previous value to choose
        /// between reconnecting (a registration was lost) and showing an error (the first
        /// registration never succeeded).
        /// </summary>
        public bool IsConnected = false;

        /// <summary>
        /// One PortSIP Session per line, indexed 0 to MaxLines-1. The same index is the key into
        /// _activeCallLines and CallLogIDs.
        /// </summary>
        private Session[] _callSessions;
        /// <summary>
        /// Calls in progress, keyed by zero-based line index. AddActiveCall creates or replaces an
        /// entry when a call is placed or arrives, and only CloseActiveCall removes one.
        /// </summary>
        private readonly Dictionary<int, CallInfo> _activeCallLines = new Dictionary<int, CallInfo>();
        /// <summary>
        /// Serializes CloseActiveCall, which can be reached both from HangUp and from the core's
        /// onInviteClosed callback.
        /// </summary>
        private readonly object _closeCallLock = new object();
        private PortSIP.PortSIPLib _core;
        /// <summary>
        /// Exists only when the account has auto-recording enabled and stays null otherwise, so
        /// every use checks it first.
        /// </summary>
        private RecordingController _recorder;
        private readonly int _maxLines = 1;
        /// <summary>
        /// Zero-based index of the line that user actions apply to. Call, Answer, Hold, UnHold,
        /// HangUp, DialPadPressed, StopRecording and both transfers read it.
        /// </summary>
        public int currentLine;
        /// <summary>
        /// Finished calls, oldest first. Every access goes through _recentCallsLock, because
        /// CloseActiveCall adds entries while a background thread may be saving the list.
        /// </summary>
        private readonly List<CallInfo> _recentCalls = new List<CallInfo>();
        private readonly object _recentCallsLock = new object();
        /// <summary>
        /// Logo path from the credentials. onInviteIncoming appends it to Account.ServerAddress
        /// when it builds a notification.
        /// </summary>
        private string _brandUrl = "";
        /// <summary>
        /// Key for this phone in the communicator's PhoneIDLookup, and the name CloseActiveCall
        /// uses for the recent-calls file. On the first Login it is filled from the credentials
        /// while it is still empty.
        /// </summary>
        public Guid phoneId = Guid.Empty;


        /// <summary>
        /// Stores only the owner and the line count. No core, sessions or call-log slots exist
        /// until Login runs.
        /// </summary>
        public SoftPhone(int maxLines, SIPAccount parent)
        {
            this.Account = parent;
            _maxLines = maxLines;
        }


        public int MaxLines => _maxLines;

        public Session[] CallSessions => _callSessions;

        /// <summary>
        /// Stores a remote call-log id against the current line. CloseActiveCall later deletes or
        /// updates that log, then puts the slot back to -1.
        /// </summary>
        public void AddCallLogID(int id)
        {
            CallLogIDs[currentLine] = id;
        }

        public void SetDoNotDisturb(bool dnd)
        {
            DND = dnd;
        }

        /// <summary>
        /// Finds the lowest-indexed line that has neither an established nor a ringing session and
        /// switches to it through ChangeLine, which holds the old call and resumes the new line.
        /// Returns false only when every line is busy. If the free line is already current, this
        /// still returns true even though ChangeLine does nothing.
        /// </summary>
        public bool ChangeToOpenLine()
        {
            for(int i = 0; i < MaxLines; i++)
            {
                if (!_callSessions[i].getSessionState() && !_callSessions[i].getRecvCallState())
                {
                    ChangeLine(i);
                    return true;
                }
            }
            return false;
        }

        public bool IsLineOnHold()
        {
            return _callSessions[currentLine].getHoldState();
        }

        /// <summary>
        /// Holds the call on the old line first, so it keeps its audio state, then moves
        /// currentLine and resumes the new line. Hold and UnHold return false for idle lines and
        /// for lines already in the wanted state, so switching between idle lines only moves the
        /// index. Returns false when the target is already current or an exception was logged.
        /// </summary>
        public bool ChangeLine(int newLine)
        {
            try
            {
                if (newLine == currentLine)
                    return false;

                Hold();
                currentLine = newLine;
                UnHold();
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogger.Add("SoftPhone - ChangeLine: ");
                ErrorLogger.AddException(ex);
                ErrorLogger.Flush();
                return false;
            }
        }


        /// <summary>
        /// Builds one display row per line, numbered from one. Each later check overrides the one
        /// before: "In Call" or "On Hold" with the elapsed time, otherwise "Available"; then
        /// "Incoming" while the line is ringing; then "Unavailable" for every line when isDnd is
        /// set. Example: line index 1, on hold for 75 seconds, gives LineNumber 2 and the status
        /// "On Hold (01:15)".
        /// </summary>
        public LineInfo[] GetLineStatuses(bool isDnd)
        {
            if (_callSessions == null)
                return new LineInfo[0];

            var lines = new List<LineInfo>();
            var i = 1;
            foreach (var s in _callSessions)
            {
                var li = new LineInfo
                {
                    LineNumber = i++
                };

                if (s.getSessionState())
                {
                    li.LineStatus = "In Call";
                    if (s.getHoldState())
                        li.LineStatus = "On Hold";
                    // LineNumber counts from one, so subtract one to get the _activeCallLines key.
                    li.LineStatus += " (" + GetActiveCallDurationString(li.LineNumber - 1) + ")";
                }
                else
                {
                    li.LineStatus = "Available";
                }

                if (s.getRecvCallState())
                    li.LineStatus = "Incoming";

                if (isDnd)
                    li.LineStatus = "Unavailable";

                // Marks the row for the line that user actions currently apply to.
                li.currentLine = currentLine == (li.LineNumber - 1);
                lines.Add(li);
            }

            return lines.ToArray();
        }


        /// <summary>
        /// Returns a copy taken under the lock, so callers can iterate it while calls keep closing.
        /// </summary>
        public CallInfo[] GetRecentCalls()
        {
            lock (_recentCallsLock)
                return _recentCalls.ToArray();
        }
       

        /// <summary>
        /// The arguments are reversed here because the core takes the recording device id first and
        /// the playback id second.
        /// </summary>
        public void SetDevices(int playback, int recording)
        {
            _core.setAudioDeviceId(recording, playback);
        }


        /// <summary>
        /// Reads the XML written by SaveRecentCalls and appends one CallInfo per Recent element.
        /// Existing entries are not cleared first. Field values build up as child elements are read
        /// and are added only when the closing Recent tag arrives; a missing child keeps the
        /// default set when Recent opened. An unreadable value or an IO error stops the load and is
        /// logged, and the entries read before it stay in the list.
        /// </summary>
        public void LoadRecentCalls(string voipID)
        {
            lock (_recentCallsLock)
            {
                try
                {
                    var file = string.Format(FilePaths.RecentCalls, voipID);
                    if (File.Exists(file))
                    {
                        var type = CallType.INCOMING;
                        var target = "";
                        var date = DateTime.MinValue;
                        var duration = 0;

                        using (var reader = new XmlTextReader(file))
                        {
                            // Stops the reader from fetching any external resources the file
                            // refers to.
                            reader.XmlResolver = null;
                            while (reader.Read())
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (reader.Name.ToLowerInvariant())
                                    {
                                        // Resets every field at the start of each record, so a
                                        // child missing from one record does not inherit the
                                        // previous record's value.
                                        case "recent":
                                            type = CallType.INCOMING;
                                            target = "";
                                            date = DateTime.MinValue;
                                            duration = 0;
                                            break;

                                        case "type":
                                            // Moves from the start tag onto its text node, whose
                                            // Value holds the element's content.
                                            reader.Read();
                                            // Enum.Parse throws on a name that is not a CallType
                                            // member, and the catch below then ends the whole
                                            // load.
                                            type = (CallType) Enum.Parse(typeof(CallType), reader.Value);
                                            break;

                                        case "target":
                                            reader.Read();
                                            target = reader.Value;
                                            break;

                                        case "startdate":
                                            reader.Read();
                                            // Parsed in the current culture, matching the
                                            // culture-dependent DateTime.ToString that
                                            // SaveRecentCalls writes.
                                            date = DateTime.Parse(reader.Value);
                                            break;

                                        case "duration":
                                            reader.Read();
                                            duration = int.Parse(reader.Value);
                                            break;
                                    }
                                }
                                else if (reader.NodeType == XmlNodeType.EndElement)
                                {
                                    // The record is committed only here, after all of its child
                                    // elements have been read.
                                    if (reader.Name.ToLowerInvariant() == "recent")
                                    {
                                        // Add recent call.
                                        _recentCalls.Add(new CallInfo
                                        {
                                            _duration = duration,
                                            _startDate = date,
                                            _target = target,
                                            _type = type
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.Add("SoftPhone - LoadRecentCalls: ");
                    ErrorLogger.AddException(ex);
                    ErrorLogger.Flush();
                }
            }
        }

        /// <summary>
        /// Rewrites the whole file from the in-memory list. It takes the same lock as
        /// LoadRecentCalls and the add in CloseActiveCall, so the list cannot change while it is
        /// written. CloseActiveCall runs it on a new thread after each finished call.
        /// </summary>
        public void SaveRecentCalls(string voipID)
        {
            try
            {
                lock (_recentCallsLock)
                {
                    var file = string.Format(FilePaths.RecentCalls, voipID);
                    // Removes the previous file so the writer starts on an empty one.
                    if (File.Exists(file))
                        File.Delete(file);

                    using (var writer = new XmlTextWriter(file, Encoding.UTF8))
                    {
                        // Root element. Each Recent child holds Type, Target, StartDate and
                        // Duration, the names LoadRecentCalls matches without regard to case.
                        writer.WriteStartElement("RecentCalls");

                        // Write calls
                        foreach (var call in _recentCalls.ToArray())
                        {
                            // Start the call
                            writer.WriteStartElement("Recent");

                            // Start properties
                            writer.WriteElementString("Type", call._type.ToString());
                            writer.WriteElementString("Target", call._target);
                            // Culture-dependent date text, which LoadRecentCalls reads back with
                            // DateTime.Parse.
                            writer.WriteElementString("StartDate", call._startDate.ToString());
                            // Whole seconds, as computed in CloseActiveCall.
                            writer.WriteElementString("Duration", call._duration.ToString());
                            // End properties

                            // End the call
                            writer.WriteEndElement();
                        }

                        // Closes the root element. The using block then flushes the writer and
                        // closes the file.
                        writer.WriteEndElement();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Add("SoftPhone - SaveRecentCalls: ");
                ErrorLogger.AddException(ex);
                ErrorLogger.Flush();
            }
        }


        /// <summary>
        /// Sets up and registers the core in a fixed order: callback handlers, per-line sessions,
        /// core initialize, audio device indices, a local IP check, user settings, codecs and audio
        /// processing, then registration. When a later step fails after initialize succeeded,
        /// initialize and the callback handlers are undone before returning false. True means only
        /// that registration was requested; the result arrives later through onRegisterSuccess or
        /// onRegisterFailure.
        /// </summary>
        public bool Login(PhoneCredentials credentials)
        {
            _brandUrl = credentials.BrandLogoUrl;

            var settings = GlobalSettings.Get();

            if (phoneId == Guid.Empty)
                phoneId = credentials.VoipAccountGuid;
            // Makes this phone findable by its id. Logging in again under the same id replaces the
            // earlier entry.
            Communicator.Get().PhoneIDLookup[phoneId] = this;

            // This object is the callback sink, so the core's events arrive in the on* methods of
            // SoftphoneCallbacks.
            _core = new PortSIP.PortSIPLib(0, 0, this);

            _core.createCallbackHandlers();

            // A new array on every Login, so any earlier line state is discarded.
            _callSessions = new PortSIP.Session[_maxLines];

            CallLogIDs = new int[_maxLines];

            for (var i = 0; i < _maxLines; i++)
            {
                _callSessions[i] = new PortSIP.Session();
                _callSessions[i].reset();
                // -1 marks a line that has no remote call log yet.
                CallLogIDs[i] = -1;
            }

            // The STUN server is passed only when STUN is enabled in the global settings;
            // otherwise an empty string is passed.
            var strUseStun = settings.EnableSTUN ? credentials.StunServer : "";

            // Chooses a local SIP port from 5000 to 8999: Next(1000, 5000) gives 1000 to 4999, and
            // 4000 is added. For example, 1234 becomes port 5234.
            var localUdpPort = new Random().Next(1000, 5000) + 4000;

            // Listens on UDP on all interfaces and sizes the core for _maxLines sessions. Core
            // logs are written at info level only while Debugging.isDebug is set. The agent string
            // carries the assembly version as major.minor.
            var errorCode = _core.initialize(TRANSPORT_TYPE.TRANSPORT_UDP, "0.0.0.0", localUdpPort,
                Debugging.isDebug ? PORTSIP_LOG_LEVEL.PORTSIP_LOG_INFO : PORTSIP_LOG_LEVEL.PORTSIP_LOG_NONE,
                FilePaths.Logs, _maxLines, string.Format("BridaNix Communicator {0}",
                    Assembly.GetExecutingAssembly().GetName().Version.ToString(2)), 0, 0, "", "", false);

            if (errorCode != CONSTANT.ECoreErrorNone)
            {
                CommunicatorLogger.Add("Softphone - core could not initialize. Error Code: " +
                                       errorCode.ToString());
                CommunicatorLogger.Flush();
                _core.releaseCallbackHandlers();

                return false;
            }

            //Scan for audio devices. Select the correct one

            var recordingDevices = new List<string>();

            var playbackDevices = new List<string>();

            // Converts the saved device names into core indices. Names match without regard to
            // case. If no name matches, the stored index keeps its previous value.
            GetDevices(recordingDevices, playbackDevices);

            var deviceIndex = 0;


            foreach (var s in recordingDevices)
            {
                if (s.ToLowerInvariant() == settings.SelectedRecordingDevice.ToLowerInvariant())
                {
                    settings.RecordingDeviceIndex = deviceIndex;
                    break;
                }

                deviceIndex++;
            }

            deviceIndex = 0;

            foreach (var s in playbackDevices)
            {
                if (s.ToLowerInvariant() == settings.SelectedPlaybackDevice.ToLowerInvariant())
                {
                    settings.PlaybackDeviceIndex = deviceIndex;
                    break;
                }

                deviceIndex++;
            }


            var localIpAddresses = new StringBuilder();

            // Sizes the buffer to the 64 characters the core is told it may write.
            localIpAddresses.Length = 64;

            // The address written here is never read afterwards; only a failure code matters, and
            // a failure aborts the login.
            errorCode = _core.getLocalIpAddress(0, localIpAddresses, 64);

            if (errorCode != CONSTANT.ECoreErrorNone)
            {
                CommunicatorLogger.Add("Softphone - core.GetLocalIP. Error with errorCode: " +
                                       errorCode.ToString());
                CommunicatorLogger.Flush();
                _core.unInitialize();
                _core.releaseCallbackHandlers();

                return false;
            }

            errorCode = _core.setUser(credentials.UserUsername,
                credentials.UserDisplayName, 
                credentials.SipAuthName, credentials.UserPassword, credentials.SipDomain, credentials.SipServer,
                credentials.SipPort, strUseStun, credentials.StunPort, credentials.SipOutboundProxyServer, credentials.SipOutboundProxyPort);

            if (errorCode != CONSTANT.ECoreErrorNone)
            {
                CommunicatorLogger.Add("Softphone - core.setUserInfo. Error with errorCode: " +
                                       errorCode.ToString());
                CommunicatorLogger.Flush();
                _core.unInitialize();
                _core.releaseCallbackHandlers();

                return false;
            }
            // Media is sent without SRTP.
            _core.setSrtpPolicy(SRTP_POLICY.SRTP_POLICY_NONE, true);


            _core.setLicenseKey("YOUR_PORTSIP_LICENSE_KEY");

            // Codecs are added in the order they appear in the global settings.
            foreach (var codec in GlobalSettings.Get().audioCodecs)
                _core.addAudioCodec(codec);

            // Applies echo cancellation, VAD, comfort noise and gain control before registering.
            InitSettings();

            // Requests registration with a 180-second expiry. The result arrives through the
            // registration callbacks, not through this return code.
            errorCode = _core.registerServer(180, 0);
            if (errorCode != CONSTANT.ECoreErrorNone)
            {
                CommunicatorLogger.Add("Softphone - core.RegisterServer. Error with errorCode: " +
                                       errorCode.ToString());
                CommunicatorLogger.Flush();
                _core.unInitialize();
                _core.releaseCallbackHandlers();

                return false;
            }

            // InitRecording checks the same option again and returns early when it is off.
            if (Account.Credentials.OptionsAutoRecordCalls)
                InitRecording();

            return true;
        }


        /// <summary>
        /// Upload callback given to the RecordingController. It reads the whole recording into
        /// memory and sends it through Account.Parent.UploadChunk in pieces of at most 262144
        /// bytes, passing each returned log id into the next call. Example: a 600000-byte file goes
        /// out as 262144, 262144 and 75712 bytes at offsets 0, 262144 and 524288, and only the last
        /// piece is flagged final. An empty file sends nothing.
        /// </summary>
        private void AsyncUpload(string path, int id, DateTime callCreated)
        {
            var pos = 0;
            var bytes = File.ReadAllBytes(path);
            var bytesLen = bytes.Length;
            int? logId = null;
            var fileName = Path.GetFileName(path);

            // When the call log has a number, a name with exactly one dot is rebuilt from that
            // number, the call's creation time and the original extension. Any other name is
            // uploaded unchanged.
            var strNumber = Account.Parent.GetCallLogNumber(id);
            if (strNumber != string.Empty)
            {
                var split = fileName.Split('.');
                if (split.Count() == 2)
                    fileName = string.Format("Call[{0}][{1}.{2}", strNumber,
                        string.Format("{0:yyyy-MM-dd][hh-mmtt]}", callCreated), split[1]);
            }

            CommunicatorLogger.Add("Uploading: " + fileName);
            CommunicatorLogger.Flush();

            while (pos != bytesLen)
            {
                // Takes the smaller of 256 KiB and the bytes that remain, starting at pos.
                var read = bytes.Skip(pos).Take(Math.Min(262144, bytesLen - pos)).ToArray();
                // The first piece passes a null log id; later pieces pass the id the previous call
                // returned. The flag is set when this piece reaches the end of the file.
                logId = Account.Parent.UploadChunk(id, logId, fileName, pos, pos + read.Length == bytesLen, read);
                pos += read.Length;
            }
        }


        /// <summary>
        /// Turns each global boolean into the core's default mode or its off mode. Login calls it,
        /// and calling it again applies the current settings.
        /// </summary>
        public void InitSettings()
        {
            var settings = GlobalSettings.Get();
            _core.enableAEC(settings.AcousticEchoCancellation ? EC_MODES.EC_DEFAULT : EC_MODES.EC_NONE);
            _core.enableVAD(settings.VoiceActivityDetection);
            _core.enableCNG(settings.ComfortNoiseGenerator);
            _core.enableAGC(settings.AutomaticGainControl? AGC_MODES.AGC_DEFAULT : AGC_MODES.AGC_NONE);
        }

        /// <summary>
        /// Appends the names of the core's playback and recording devices to the given lists in
        /// index order, without clearing them first. A name the core fails to return is left out.
        /// </summary>
        public void GetDevices(List<string> recordingDevices, List<string> playbackDevices)
        {
            var numDevices = _core.getNumOfPlayoutDevices();

            for (var i = 0; i < numDevices; i++)
            {
                var deviceName = new StringBuilder();
                // Sizes each buffer to the 256 characters the core is told it may write.
                deviceName.Length = 256;
                if (_core.getPlayoutDeviceName(i, deviceName, 256) == CONSTANT.ECoreErrorNone)
                    playbackDevices.Add(deviceName.ToString());
            }

            numDevices = _core.getNumOfRecordingDevices();

            for (var i = 0; i < numDevices; i++)
            {
                var deviceName = new StringBuilder();
                deviceName.Length = 256;
                if (_core.getRecordingDeviceName(i, deviceName, 256) == CONSTANT.ECoreErrorNone)
                    recordingDevices.Add(deviceName.ToString());
            }
        }

       
        /// <summary>
        /// Ends every line, lets the recorder shut down, then unregisters, uninitializes and
        /// releases the callbacks, which reverses Login's setup. Returns at once when Login never
        /// created a core.
        /// </summary>
        public void Shutdown()
        {
            if (_core == null)
                return;

            for (var i = 0; i < _maxLines; i++)
            {
                // A ringing incoming call is refused with 486; an established call is hung up.
                // Every slot is then reset, whatever its state was.
                if (_callSessions[i].getRecvCallState())
                    _core.rejectCall(_callSessions[i].getSessionId(), 486);
                else if (_callSessions[i].getSessionState())
                    _core.hangUp(_callSessions[i].getSessionId());
                _callSessions[i].reset();
            }

            if(_recorder != null)
                _recorder.Shutdown(this);

            _core.unRegisterServer();
            _core.unInitialize();
            _core.releaseCallbackHandlers();
        }

        /// <summary>
        /// Sends only the digits 0 to 9, as RFC 2833 DTMF, on the current line while a call is
        /// established. '*' and '#' fail int.TryParse and are dropped. 160 is the tone duration
        /// passed to the core, and the final true plays the tone locally as well.
        /// </summary>
        public void DialPadPressed(char key)
        {
            var n = 0;
            if (_callSessions[currentLine].getSessionState() && int.TryParse(key.ToString(), out n))
                _core.sendDtmf(_callSessions[currentLine].getSessionId(), DTMF_METHOD.DTMF_RFC2833, n, 160, true);
        }

        /// <summary>
        /// Dials only when the current line has no established and no ringing session. The device
        /// indices chosen in Login are applied first. When the core returns a session id of 0, the
        /// call was not created and false is returned. Otherwise the line is marked in session, an
        /// active-call entry timestamped now is added, and recording starts. Exceptions are logged
        /// and return false.
        /// </summary>
        public bool Call(string number, bool isPersonal)
        {
            try{
                if (_callSessions[currentLine].getSessionState() || _callSessions[currentLine].getRecvCallState())
                {
                    return false;
                }

                var globalSettings = GlobalSettings.Get();
                _core.setAudioDeviceId(globalSettings.RecordingDeviceIndex, globalSettings.PlaybackDeviceIndex);

                var sessionId = _core.call(number, Account.Credentials.SipUseSDP, false);
                if (sessionId == 0)
                {
                    // Clears any recorder state left on this line.
                    if(_recorder != null)
                        _recorder.ClearCall(currentLine);
                    return false;
                }

                var id = System.Guid.NewGuid();

                // The session id must be stored before the callbacks arrive, because they find the
                // line by matching this id.
                _callSessions[currentLine].setSessionId(sessionId);
                _callSessions[currentLine].setSessionState(true);
                AddActiveCall(currentLine, number, CallType.OUTGOING, id);
                RecordCall(isPersonal);

                return true;
            }
            catch (Exception ex)
            {
                ErrorLogger.Add("SoftPhone - Call: ");
                ErrorLogger.AddException(ex);
                ErrorLogger.Flush();
                return false;
            }
        }

        public void SetMicVolume(int volume)
        {
            _core.setMicVolume(volume);
        }

        public void SetSpeakerVolume(int volume)
        {
            _core.setSpeakerVolume(volume);
        }


        /// <summary>
        /// Ends whatever is on the current line. A ringing incoming call is rejected with 486 and
        /// closed; an established call is hung up and closed; an idle line returns false. Recording
        /// for the line's session is stopped before anything else in every case. Closing writes the
        /// recent call and settles the call log through CloseActiveCall.
        /// </summary>
        public bool HangUp()
        {
            try
            {
                if (_callSessions == null)
                    return false;

                _core.stopRecord(_callSessions[currentLine].getSessionId());

                if (_callSessions[currentLine].getRecvCallState())
                {
                    RejectCall(_callSessions[currentLine].getSessionId(), 486, "Busy Here");
                    // MAX tells CloseActiveCall to keep the type stored when the call started.
                    CloseActiveCall(currentLine, CallType.MAX);
                    return true;
                }

                CommunicatorLogger.Add("SoftPhone HangUp on line " + currentLine.ToString());
                CommunicatorLogger.Flush();
                if (!_callSessions[currentLine].getSessionState())
                    return false;

                // The core may be absent here, so hangUp is skipped while the line is still
                // closed.
                if(_core != null)
                    _core.hangUp(_callSessions[currentLine].getSessionId());
                CloseActiveCall(currentLine, CallType.MAX);

                return true;
            }
            catch (Exception ex)
            {
                ErrorLogger.Add("SoftPhone - HangUp: ");
                ErrorLogger.AddException(ex);
                ErrorLogger.Flush();
                return false;
            }
        }

        /// <summary>
        /// Accepts the ringing call on the current line. The session flags change and recording
        /// starts before answerCall, so a failed answer has to undo both: the recorder entry is
        /// cleared and the line reset. On success the incoming alert is silenced.
        /// </summary>
        private bool Answer(bool isPersonal)
        {
            try
            {
                if (!_callSessions[currentLine].getRecvCallState())
                {
                    return false;
                }

                var globalSettings = GlobalSettings.Get();
                _core.setAudioDeviceId(globalSettings.RecordingDeviceIndex, globalSettings.PlaybackDeviceIndex);

                _callSessions[currentLine].setRecvCallState(false);
                _callSessions[currentLine].setSessionState(true);
                RecordCall(isPersonal);

                if (_core.answerCall(_callSessions[currentLine].getSessionId(), false) == CONSTANT.ECoreErrorNone)
                {
                    Communicator.Get().AlertIncoming(false);
                    JoinConference(currentLine);
                    return true;
                }

                if (_recorder != null)
                    _recorder.ClearCall(currentLine);
                _callSessions[currentLine].reset();
                return false;
            }
            catch (Exception ex)
            {
                ErrorLogger.Add("SoftPhone - Answer: ");
                ErrorLogger.AddException(ex);
                ErrorLogger.Flush();
                return false;
            }
        }

        /// <summary>
        /// Switches to the line, holding any call on the previous one, then answers there. It
        /// returns true whatever Answer reports.
        /// </summary>
        public bool AnswerOnLine(int lineNumber, bool isPersonal)
        {
            ChangeLine(lineNumber);
            Answer(isPersonal);
            return true;
        }

        /// <summary>
        /// Works on the given line without changing currentLine. Only a ringing line can be
        /// rejected; its session is then reset directly, without going through CloseActiveCall.
        /// </summary>
        public bool RejectOnLine(int lineNumber)
        {
            try
            {
                if (!_callSessions[lineNumber].getRecvCallState())
                    return false;

                RejectCall(_callSessions[lineNumber].getSessionId(), 486, "Busy here");
                _callSessions[lineNumber].reset();
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogger.Add("SoftPhone - RejectOnLine: ");
                ErrorLogger.AddException(ex);
                ErrorLogger.Flush();
                return false;
            }
        }


        /// <summary>
        /// Holds only an established call on the current line that is not already held. The hold
        /// flag is set only when the core accepts the request.
        /// </summary>
        public bool Hold()
        {
            //Cannot hold a call that is not open
            if (!_callSessions[currentLine].getSessionState())
            {
                return false;
            }

            if (_callSessions[currentLine].getHoldState())
            {
                return false;
            }

            if (_core.hold(_callSessions[currentLine].getSessionId()) != CONSTANT.ECoreErrorNone)
            {
                return false;
            }

            _callSessions[currentLine].setHoldState(true);
            return true;
        }

        /// <summary>
        /// Needs an established call that is held. The hold flag is cleared whether or not the core
        /// accepts the unhold, so after a failed request the line still reads as not held.
        /// </summary>
        public bool UnHold()
        {
            // Cannat unhold if line is closed
            if (!_callSessions[currentLine].getSessionState())
            {
                return false;
            }
            //We can't unhold a line that was not held
            if (!_callSessions[currentLine].getHoldState())
            {
                return false;
            }

            if (_core.unHold(_callSessions[currentLine].getSessionId()) != CONSTANT.ECoreErrorNone)
            {
                _callSessions[currentLine].setHoldState(false);
                return false;
            }

            _callSessions[currentLine].setHoldState(false);
            return true;
        }

        /// <summary>
        /// Mutes or unmutes the core's microphone as a whole, not one line.
        /// </summary>
        public void ToggleMute(bool mute)
        {
            _core.muteMicrophone(mute);
        }


        /// <summary>
        /// Creates the recorder with the account GUID as its directory name, the account's line
        /// count and AsyncUpload as the upload callback. Returns false when auto-recording is off
        /// or setup throws.
        /// </summary>
        private bool InitRecording()
        {
            try
            {
                if (!Account.Credentials.OptionsAutoRecordCalls)
                    return false;

                var directory = Account.Credentials.VoipAccountGuid.ToString();
                _recorder = new RecordingController();
                _recorder.Init(directory, Account.Credentials.OptionsMaxLines, AsyncUpload);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogger.Add("SoftPhone - InitRecording: ");
                ErrorLogger.AddException(ex);
                ErrorLogger.Flush();
                return false;
            }
        }

        /// <summary>
        /// Stops recording the current line's session. Returns false when auto-recording is off,
        /// the core reports an error, or an exception is logged.
        /// </summary>
        public bool StopRecording()
        {
            try
            {
                if (!Account.Credentials.OptionsAutoRecordCalls)
                    return false;

                return _core.stopRecord(_callSessions[currentLine].getSessionId()) == CONSTANT.ECoreErrorNone;
            }
            catch (Exception ex)
            {
                ErrorLogger.Add("SoftPhone - StopRecording: ");
                ErrorLogger.AddException(ex);
                ErrorLogger.Flush();
                return false;
            }
        }

        /// <summary>
        /// Silences the incoming-call alert and then rejects the session. Only the status code
        /// reaches the core; the reason text is not used.
        /// </summary>
        private void RejectCall(int sID, int code, string reason)
        {
            try
            {
                Communicator.Get().AlertIncoming(false);
                _core.rejectCall(sID, code);
            }
            catch(Exception ex)
            {
                ErrorLogger.Add("SoftPhone - RejectCall: ");
                ErrorLogger.AddException(ex);
                ErrorLogger.Flush();
            }
        }

        private void JoinConference(int index)
        {
        }

        /// <summary>
        /// Finishes the call on a line. It resets the session, moves the active entry into recent
        /// calls with its length in whole seconds, and saves the list on a new thread. A call
        /// shorter than OptionsMinCallLogLength then has its remote log deleted and a notice shown;
        /// a longer one gets an end date and its recording uploaded. overrideType replaces the
        /// stored type unless it is MAX. Example: with a 15-second minimum, a 12-second call
        /// deletes its log and a 40-second call gets DateEnd set.
        /// </summary>
        private void CloseActiveCall(int line, CallType overrideType = CallType.MAX)
        {
            lock (_closeCallLock)
            {
                // Resets the session even when the line has no active entry, so the line becomes
                // free either way.
                CallSessions[line].reset();

                if (!_activeCallLines.ContainsKey(line))
                    return;

                var ent = new CallInfo();
                var act = _activeCallLines[line];

                _activeCallLines.Remove(line);
                ent._type = overrideType == CallType.MAX ? act._type : overrideType;
                ent._target = act._target;
                ent._startDate = act._startDate;
                // Whole seconds, truncated, measured on the local clock set in AddActiveCall.
                ent._duration = (int)(DateTime.Now - ent._startDate).TotalSeconds;
                lock (_recentCallsLock)
                    _recentCalls.Add(ent);

                // The file is written on its own thread, so the caller (the core's callback
                // included) does not wait for disk IO. SaveRecentCalls takes _recentCallsLock
                // itself.
                var t = new Thread(() =>
                {
                    try
                    {
                        SaveRecentCalls(phoneId.ToString());
                    }
                    catch (Exception ex)
                    {
                        ErrorLogger.Add("SoftPhone - CloseActiveCall: ");
                        ErrorLogger.AddException(ex);
                        ErrorLogger.Flush();
                    }
                });
                t.Start();

                if (ent._duration < Account.Credentials.OptionsMinCallLogLength)
                {
                    // A line that never received a call-log id has nothing to delete or update.
                    if (CallLogIDs[line] == -1)
                        return;
                    Account.DeleteCallLog(CallLogIDs[line]);
                    // The notice receives the id before it is reset below.
                    Communicator.Get().MainForm.ShowDeleteNotice(CallLogIDs[line], line);
                }
                else
                {
                    var callLogId = CallLogIDs[line];
                    if (callLogId == -1)
                        return;

                    var updates = new ArrayOfString();
                    // The end time is written in UTC, while the start and duration use local time.
                    updates.Add("DateEnd=" + DateTime.UtcNow.ToString());
                    // The update goes to the track account captured in AddActiveCall when the call
                    // started.
                    if(act._account != null)
                        act._account.ModifyCallLog(callLogId, updates);

                    if(_recorder != null)
                        _recorder.UploadRecording(line, CallLogIDs[line]);
                }

                // Clears the slot so the line's next call begins with no log id.
                CallLogIDs[line] = -1;
            }
        }



        /// <summary>
        /// Stores or replaces the line's entry, timestamped now. It also captures the currently
        /// selected track account, so the end-of-call log update goes to the account that was
        /// selected when the call started.
        /// </summary>
        private void AddActiveCall(int line, string number, CallType type, System.Guid id)
        {
            _activeCallLines[line] = new CallInfo
            {
                _startDate = DateTime.Now,
                _target = number,
                _type = type,
                ID = id,
                _account = Communicator.Get().SelectedTrackAccount
            };
        }

        /// <summary>
        /// Returns null when the line has no call in progress.
        /// </summary>
        public string GetPhoneNumberForLine(int line)
        {
            if (!_activeCallLines.ContainsKey(line))
                return null;

            return _activeCallLines[line]._target;
        }


        /// <summary>
        /// Time elapsed since the line's start, shown as mm:ss and switching to hh:mm:ss from 60
        /// minutes. Example: 75 seconds gives "01:15" and 3725 seconds gives "01:02:05". A line
        /// with no entry shows "00:00".
        /// </summary>
        private string GetActiveCallDurationString(int activeLine)
        {
            if (!_activeCallLines.ContainsKey(activeLine))
                return "00:00";
            var span = DateTime.Now.Subtract(_activeCallLines[activeLine]._startDate);
            return span.ToString(span.TotalMinutes >= 60 ? "hh\\:mm\\:ss" : "mm\\:ss");
        }

        /// <summary>
        /// Starts a WAV recording of both sides of the current line's session, without video, into
        /// the recorder's directory with the prefix "Call_". The recorder is told about the line
        /// only when the core starts successfully. Nothing happens when recording was never set up.
        /// </summary>
        private void RecordCall(bool isPersonal)
        {
            CommunicatorLogger.Add("RecordCall called. IsPersonal: " + isPersonal.ToString());
            CommunicatorLogger.Flush();

            if (_recorder == null)
                return;

            var errorCode = _core.startRecord(_callSessions[currentLine].getSessionId(), _recorder.Directory,
                "Call_",
                true,
                AUDIO_RECORDING_FILEFORMAT.FILEFORMAT_WAVE,
                RECORD_MODE.RECORD_BOTH, VIDEOCODEC_TYPE.VIDEO_CODE_NONE,
                RECORD_MODE.RECORD_NONE);

            if (errorCode == CONSTANT.ECoreErrorNone)
            {
                _recorder.AddCall(currentLine, isPersonal);
            }
            else
            {
                CommunicatorLogger.Add("Recorder failed to start");
                CommunicatorLogger.Flush();
            }
        }



        /// <summary>
        /// Blind transfer through a SIP REFER of the current line's established call. True means
        /// only that the core accepted the request.
        /// </summary>
        public bool Transfer(string number)
        {
            if (!_callSessions[currentLine].getSessionState())
                return false;

            if (string.IsNullOrWhiteSpace(number))
                return false;

            if (_core.refer(_callSessions[currentLine].getSessionId(), number) != CONSTANT.ECoreErrorNone)
                return false;

            return true;
        }

        /// <summary>
        /// Attended transfer: refers the current line's call to number and asks it to replace the
        /// session on lineToReplace. Only the current line's state is checked before calling the
        /// core.
        /// </summary>
        public bool AtndTransfer(int lineToReplace, string number)
        {
            if (!_callSessions[currentLine].getSessionState())
                return false;

            if (string.IsNullOrWhiteSpace(number))
                return false;

            if (_core.attendedRefer(_callSessions[currentLine].getSessionId(), _callSessions[lineToReplace].getSessionId(), number) != CONSTANT.ECoreErrorNone)
                return false;


            return true;
        }
    }
}
