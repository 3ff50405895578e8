// Stands in for the PortSIP SDK's PortSIPLib (its native SIP and media engine cannot be had here).
// Plain SIP over UDP, enough for SoftPhone to register with, call and be called by a SIP peer on
// 127.0.0.1 (such as the sipp PBX in stubs/sip); no media and no authentication. The media
// members only keep the state given. Callbacks come from the receive thread, as from the SDK.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace PortSIP
{
    internal class PortSIPLib
    {
        private const int Error = -1;
        private const int RegisterTimeoutSeconds = 5;

        private class SipMessage
        {
            public string Text;
            public string Method;
            public int Status;
            public string Reason;
            public string Body;
            public readonly List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();

            public string Get(string name)
            {
                return Headers.Where(h => h.Key.Equals(name, StringComparison.OrdinalIgnoreCase))
                    .Select(h => h.Value).FirstOrDefault() ?? "";
            }

            public int CSeq => int.Parse(Get("CSeq").Split(' ')[0]);

            public string CSeqMethod => Get("CSeq").Split(' ').Last();
        }

        private class Dialog
        {
            public int Id;
            public string CallId;
            public string LocalUri;
            public string LocalTag;
            public string RemoteUri;
            public string RemoteTag;
            public string RemoteTarget;
            public IPEndPoint Peer;
            public int CSeq;
            public bool Incoming;
            public bool Answered;
            public bool Cancelled;
            public bool Held;
            public bool OfferSent;
            public string InviteBranch;
            public SipMessage Invite;
            public string LastResponse;
            public bool AttendedRefer;
        }

        private readonly SIPCallbackEvents _events;
        private readonly int _callbackIndex;
        private readonly int _callbackObject;
        private readonly object _lock = new object();
        private readonly Dictionary<int, Dialog> _dialogs = new Dictionary<int, Dialog>();
        private readonly Dictionary<int, KeyValuePair<string, DateTime>> _recordings = new Dictionary<int, KeyValuePair<string, DateTime>>();
        private readonly List<AUDIOCODEC_TYPE> _audioCodecs = new List<AUDIOCODEC_TYPE>();
        private Socket _socket;
        private volatile bool _running;
        private int _localPort;
        private string _localIp = "127.0.0.1";
        private string _userAgent;
        private int _nextSessionId;

        private string _user;
        private string _displayName;
        private string _domain;
        private IPEndPoint _server;

        private readonly string _regCallId = NewToken() + "@gallemex";
        private readonly string _regTag = NewToken();
        private int _regCSeq;
        private int _regExpires;
        private bool _regUnregistering;
        private DateTime _regRefreshAt = DateTime.MaxValue;
        private DateTime _regTimeoutAt = DateTime.MaxValue;

        private EC_MODES _ecMode;
        private AGC_MODES _agcMode;
        private bool _vad;
        private bool _cng;
        private bool _micMuted;
        private int _micVolume;
        private int _speakerVolume;
        private int _recordingDeviceId;
        private int _playoutDeviceId;

        public PortSIPLib(int callbackIndex, int callbackObject, SIPCallbackEvents callbackEvents)
        {
            _callbackIndex = callbackIndex;
            _callbackObject = callbackObject;
            _events = callbackEvents;
        }

        /// <summary>
        /// Does nothing in this stub, unlike the SDK, which connects its native callbacks to the
        /// events object here; releaseCallbackHandlers likewise does nothing.
        /// </summary>
        public void createCallbackHandlers()
        {
        }

        public void releaseCallbackHandlers()
        {
        }

        /// <summary>
        /// Binds plain UDP whatever transport is asked for, and ignores the log level and file, the
        /// call line limit, the audio and video device layers and the TLS settings, which the SDK
        /// applies.
        /// </summary>
        public int initialize(TRANSPORT_TYPE transport, string localIp, int localSipPort, PORTSIP_LOG_LEVEL logLevel,
            string logFilePath, int maxCallLines, string sipAgent, int audioDeviceLayer, int videoDeviceLayer,
            string tlsCertificatesRootPath, string tlsCipherList, bool verifyTLSCertificate)
        {
            try
            {
                _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                _socket.Bind(new IPEndPoint(IPAddress.Parse(localIp), localSipPort));
                _socket.ReceiveTimeout = 500;
            }
            catch (SocketException)
            {
                _socket.Close();
                return Error;
            }

            _localPort = localSipPort;
            _userAgent = sipAgent;
            _running = true;
            Console.WriteLine("listening on udp " + localSipPort);
            new Thread(ReceiveLoop) { IsBackground = true, Name = "SIP receive" }.Start();
            return CONSTANT.ECoreErrorNone;
        }

        public void unInitialize()
        {
            _running = false;
            if (_socket != null)
                _socket.Close();
            lock (_lock)
                _dialogs.Clear();
        }

        /// <summary>
        /// 127.0.0.1 until setUser names the server; SoftPhone asks before that.
        /// </summary>
        public int getLocalIpAddress(int index, StringBuilder ip, int size)
        {
            // The index and size are ignored, so every index gives the same single address,
            // whereas the SDK returns the machine's addresses by index.
            ip.Length = 0;
            ip.Append(_localIp);
            return CONSTANT.ECoreErrorNone;
        }

        public int setUser(string userName, string displayName, string authName, string password, string userDomain,
            string sipServer, int sipServerPort, string stunServer, int stunServerPort, string outboundServer,
            int outboundServerPort)
        {
            try
            {
                var address = Dns.GetHostAddresses(sipServer).First(a => a.AddressFamily == AddressFamily.InterNetwork);
                _server = new IPEndPoint(address, sipServerPort);
                // The address this machine uses towards the server goes into Via and Contact.
                using (var probe = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    probe.Connect(_server);
                    _localIp = ((IPEndPoint)probe.LocalEndPoint).Address.ToString();
                }
            }
            catch (Exception)
            {
                return Error;
            }

            _user = userName;
            _displayName = displayName;
            _domain = string.IsNullOrEmpty(userDomain) ? sipServer : userDomain;
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// Both arguments are ignored and success is returned, so no SRTP is ever set up, unlike
        /// the SDK.
        /// </summary>
        public int setSrtpPolicy(SRTP_POLICY srtpPolicy, bool allowSrtpOverUnsecureTransport)
        {
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// No key is made or accepted here.
        /// </summary>
        public int setLicenseKey(string key)
        {
            return Error;
        }

        /// <summary>
        /// The codecs are only collected: offers and answers still carry PCMU alone and callbacks
        /// report PCMU, whereas the SDK negotiates with the codecs added here.
        /// </summary>
        public int addAudioCodec(AUDIOCODEC_TYPE codecType)
        {
            _audioCodecs.Add(codecType);
            return CONSTANT.ECoreErrorNone;
        }

        public int enableAEC(EC_MODES ecMode)
        {
            _ecMode = ecMode;
            return CONSTANT.ECoreErrorNone;
        }

        public int enableVAD(bool state)
        {
            _vad = state;
            return CONSTANT.ECoreErrorNone;
        }

        public int enableCNG(bool state)
        {
            _cng = state;
            return CONSTANT.ECoreErrorNone;
        }

        public int enableAGC(AGC_MODES agcMode)
        {
            _agcMode = agcMode;
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// retryTimes is ignored: a REGISTER is not resent on failure, and five seconds without a
        /// final answer is reported as a 408 failure.
        /// </summary>
        public int registerServer(int expires, int retryTimes)
        {
            if (_server == null || !_running)
                return Error;

            _regExpires = expires;
            _regUnregistering = false;
            SendRegister(expires);
            return CONSTANT.ECoreErrorNone;
        }

        public int unRegisterServer()
        {
            if (_server == null || !_running)
                return Error;

            _regUnregistering = true;
            _regRefreshAt = DateTime.MaxValue;
            SendRegister(0);
            return CONSTANT.ECoreErrorNone;
        }

        public int call(string callee, bool sendSdp, bool videoCall)
        {
            if (_server == null || !_running)
                return 0;

            var d = new Dialog
            {
                CallId = NewToken() + "@" + _localIp,
                LocalUri = "sip:" + _user + "@" + _domain,
                LocalTag = NewToken(),
                RemoteUri = ToUri(callee),
                Peer = _server,
                CSeq = 1,
                InviteBranch = NewBranch(),
                OfferSent = sendSdp
            };
            d.RemoteTarget = d.RemoteUri;

            lock (_lock)
            {
                d.Id = ++_nextSessionId;
                _dialogs[d.Id] = d;
            }

            Send(Request(d, "INVITE", d.CSeq, d.InviteBranch, "", sendSdp ? Sdp(d.Id) : null), d.Peer);
            return d.Id;
        }

        /// <summary>
        /// videoCall is ignored, and the answer always carries the PCMU audio offer only.
        /// </summary>
        public int answerCall(int sessionId, bool videoCall)
        {
            var d = Find(sessionId);
            if (d == null || !d.Incoming || d.Answered)
                return Error;

            d.Answered = true;
            d.LastResponse = Response(d.Invite, 200, "OK", d.LocalTag, Sdp(d.Id));
            Send(d.LastResponse, d.Peer);
            return CONSTANT.ECoreErrorNone;
        }

        public int rejectCall(int sessionId, int code)
        {
            var d = Find(sessionId);
            if (d == null || !d.Incoming || d.Answered)
                return Error;

            Remove(d);
            Send(Response(d.Invite, code, ReasonPhrase(code), d.LocalTag, null), d.Peer);
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// BYE for an answered call, CANCEL for an outgoing one not yet answered, 603 for an
        /// incoming one still ringing.
        /// </summary>
        public int hangUp(int sessionId)
        {
            var d = Find(sessionId);
            if (d == null)
                return Error;

            if (d.Incoming && !d.Answered)
            {
                return rejectCall(sessionId, 603);
            }

            if (!d.Incoming && !d.Answered)
            {
                // Kept until the final answer to the INVITE arrives, which is then acknowledged.
                d.Cancelled = true;
                Send(Request(d, "CANCEL", 1, d.InviteBranch, "", null), d.Peer);
                return CONSTANT.ECoreErrorNone;
            }

            Remove(d);
            Send(Request(d, "BYE", ++d.CSeq, NewBranch(), "", null), d.Peer);
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// hold and unHold only set a flag on the session: no re-INVITE is sent and the peer is not
        /// told, unlike the SDK.
        /// </summary>
        public int hold(int sessionId)
        {
            return SetHeld(sessionId, true);
        }

        public int unHold(int sessionId)
        {
            return SetHeld(sessionId, false);
        }

        public int refer(int sessionId, string referTo)
        {
            return SendRefer(sessionId, "<" + ToUri(referTo) + ">", false);
        }

        /// <summary>
        /// The Refer-To carries a Replaces for the other session's dialog, with its tags as the
        /// party on that dialog sees them.
        /// </summary>
        public int attendedRefer(int sessionId, int replaceSessionId, string referTo)
        {
            var r = Find(replaceSessionId);
            if (r == null)
                return Error;

            var replaces = Uri.EscapeDataString(r.CallId) + "%3Bto-tag%3D" + r.RemoteTag + "%3Bfrom-tag%3D" + r.LocalTag;
            return SendRefer(sessionId, "<" + ToUri(referTo) + "?Replaces=" + replaces + ">", true);
        }

        /// <summary>
        /// No digit is sent, whatever the method, and the tone is not played; success only means
        /// the session exists, unlike the SDK, which sends the DTMF.
        /// </summary>
        public int sendDtmf(int sessionId, DTMF_METHOD dtmfMethod, int code, int dtmfDuration, bool playDtmfTone)
        {
            return Find(sessionId) == null ? Error : CONSTANT.ECoreErrorNone;
        }

        public int muteMicrophone(bool mute)
        {
            _micMuted = mute;
            return CONSTANT.ECoreErrorNone;
        }

        public int setMicVolume(int volume)
        {
            _micVolume = volume;
            return CONSTANT.ECoreErrorNone;
        }

        public int setSpeakerVolume(int volume)
        {
            _speakerVolume = volume;
            return CONSTANT.ECoreErrorNone;
        }

        public int setAudioDeviceId(int recordingDeviceId, int playoutDeviceId)
        {
            _recordingDeviceId = recordingDeviceId;
            _playoutDeviceId = playoutDeviceId;
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// One playback and one recording device are always reported, and only index 0 has a name,
        /// whatever devices the machine has; the SDK enumerates the real ones.
        /// </summary>
        public int getNumOfPlayoutDevices()
        {
            return 1;
        }

        public int getPlayoutDeviceName(int deviceIndex, StringBuilder nameUTF8, int nameUTF8Length)
        {
            return DeviceName(deviceIndex, nameUTF8, "Default playback device");
        }

        public int getNumOfRecordingDevices()
        {
            return 1;
        }

        public int getRecordingDeviceName(int deviceIndex, StringBuilder nameUTF8, int nameUTF8Length)
        {
            return DeviceName(deviceIndex, nameUTF8, "Default recording device");
        }

        /// <summary>
        /// Creates the WAVE file at once; stopRecord fills it with silence as long as the recording
        /// lasted.
        /// </summary>
        public int startRecord(int sessionId, string recordFilePath, string recordFileName, bool appendTimestamp,
            AUDIO_RECORDING_FILEFORMAT audioFileFormat, RECORD_MODE audioRecordMode,
            VIDEOCODEC_TYPE videoFileCodecType, RECORD_MODE videoRecordMode)
        {
            if (Find(sessionId) == null)
                return Error;

            var path = Path.Combine(recordFilePath,
                recordFileName + (appendTimestamp ? DateTime.Now.ToString("yyyyMMdd-HHmmss") : "") + ".wav");
            try
            {
                WriteWave(path, 0);
            }
            catch (Exception)
            {
                return Error;
            }

            lock (_lock)
                _recordings[sessionId] = new KeyValuePair<string, DateTime>(path, DateTime.Now);
            return CONSTANT.ECoreErrorNone;
        }

        public int stopRecord(int sessionId)
        {
            KeyValuePair<string, DateTime> recording;
            lock (_lock)
            {
                if (!_recordings.TryGetValue(sessionId, out recording))
                    return Error;
                _recordings.Remove(sessionId);
            }

            // 8 kHz, 16-bit mono: 16000 bytes a second.
            var seconds = (DateTime.Now - recording.Value).TotalSeconds;
            try
            {
                WriteWave(recording.Key, (int)(seconds * 8000) * 2);
            }
            catch (Exception)
            {
                return Error;
            }
            return CONSTANT.ECoreErrorNone;
        }

        private static void WriteWave(string path, int dataLength)
        {
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + dataLength);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)1);
                w.Write(8000);
                w.Write(16000);
                w.Write((short)2);
                w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(dataLength);
                w.Write(new byte[dataLength]);
            }
        }

        private static int DeviceName(int deviceIndex, StringBuilder name, string deviceName)
        {
            if (deviceIndex != 0)
                return Error;

            name.Length = 0;
            name.Append(deviceName);
            return CONSTANT.ECoreErrorNone;
        }

        private int SetHeld(int sessionId, bool held)
        {
            var d = Find(sessionId);
            if (d == null)
                return Error;

            d.Held = held;
            return CONSTANT.ECoreErrorNone;
        }

        private int SendRefer(int sessionId, string referTo, bool attended)
        {
            var d = Find(sessionId);
            if (d == null || !d.Answered)
                return Error;

            d.AttendedRefer = attended;
            Send(Request(d, "REFER", ++d.CSeq, NewBranch(),
                "Refer-To: " + referTo + "\r\nReferred-By: <" + d.LocalUri + ">\r\n", null), d.Peer);
            return CONSTANT.ECoreErrorNone;
        }

        private void SendRegister(int expires)
        {
            var aor = "sip:" + _user + "@" + _domain;
            var text = "REGISTER sip:" + _domain + " SIP/2.0\r\n" +
                       Via(NewBranch()) +
                       "Max-Forwards: 70\r\n" +
                       "From: " + NameAddr(_displayName, aor) + ";tag=" + _regTag + "\r\n" +
                       "To: " + NameAddr(_displayName, aor) + "\r\n" +
                       "Call-ID: " + _regCallId + "\r\n" +
                       "CSeq: " + Interlocked.Increment(ref _regCSeq) + " REGISTER\r\n" +
                       "Contact: <" + ContactUri() + ">\r\n" +
                       "Expires: " + expires + "\r\n" +
                       "User-Agent: " + _userAgent + "\r\n" +
                       "Content-Length: 0\r\n\r\n";
            _regTimeoutAt = DateTime.Now.AddSeconds(RegisterTimeoutSeconds);
            Send(text, _server);
        }

        private void ReceiveLoop()
        {
            var buffer = new byte[65535];
            while (_running)
            {
                try
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    var length = 0;
                    try
                    {
                        length = _socket.ReceiveFrom(buffer, ref from);
                    }
                    catch (SocketException)
                    {
                    }

                    if (!_running)
                        break;

                    if (length > 0)
                    {
                        var message = Parse(Encoding.UTF8.GetString(buffer, 0, length));
                        if (message != null)
                        {
                            if (message.Method == null)
                                OnResponse(message);
                            else
                                OnRequest(message, (IPEndPoint)from);
                        }
                    }

                    CheckRegistration();
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("SIP stand-in: " + ex);
                }
            }
        }

        private void CheckRegistration()
        {
            if (DateTime.Now >= _regTimeoutAt)
            {
                _regTimeoutAt = DateTime.MaxValue;
                _regRefreshAt = DateTime.MaxValue;
                if (!_regUnregistering)
                    _events.onRegisterFailure(_callbackIndex, _callbackObject, "Request Timeout", 408, new StringBuilder());
            }
            else if (DateTime.Now >= _regRefreshAt)
            {
                _regRefreshAt = DateTime.MaxValue;
                SendRegister(_regExpires);
            }
        }

        private void OnResponse(SipMessage m)
        {
            var callId = m.Get("Call-ID");
            if (callId == _regCallId)
            {
                OnRegisterResponse(m);
                return;
            }

            Dialog d;
            lock (_lock)
                d = _dialogs.Values.FirstOrDefault(x => x.CallId == callId);
            if (d == null)
                return;

            if (m.CSeqMethod == "REFER" && m.Status >= 200)
            {
                if (m.Status < 300)
                {
                    if (d.AttendedRefer)
                        _events.onACTVTransferSuccess(_callbackIndex, _callbackObject, d.Id);
                    else
                        _events.onReferAccepted(_callbackIndex, _callbackObject, d.Id);
                }
                else
                {
                    if (d.AttendedRefer)
                        _events.onACTVTransferFailure(_callbackIndex, _callbackObject, d.Id, m.Reason, m.Status);
                    else
                        _events.onReferRejected(_callbackIndex, _callbackObject, d.Id, m.Reason, m.Status);
                }
            }

            if (m.CSeqMethod != "INVITE" || d.Incoming)
                return;

            var sipMessage = new StringBuilder(m.Text);
            if (m.Status < 200)
            {
                if (d.Cancelled)
                    return;
                if (m.Status == 100)
                    _events.onInviteTrying(_callbackIndex, _callbackObject, d.Id);
                else if (m.Status == 180 || m.Status == 183)
                    _events.onInviteRinging(_callbackIndex, _callbackObject, d.Id, m.Reason, m.Status, sipMessage);
                return;
            }

            d.RemoteTag = Tag(m.Get("To"));
            if (m.Status >= 300)
            {
                // A failed INVITE is acknowledged within its own transaction.
                Remove(d);
                Send(Request(d, "ACK", 1, d.InviteBranch, "", null), d.Peer);
                if (!d.Cancelled)
                    _events.onInviteFailure(_callbackIndex, _callbackObject, d.Id, m.Reason, m.Status, sipMessage);
                return;
            }

            if (m.Get("Contact") != "")
                d.RemoteTarget = UriOf(m.Get("Contact"));
            // Every 200 (also a repeated one) is acknowledged; the answer goes in the ACK when the
            // INVITE had no offer.
            Send(Request(d, "ACK", 1, NewBranch(), "", d.OfferSent ? null : Sdp(d.Id)), d.Peer);
            if (d.Cancelled)
            {
                Remove(d);
                Send(Request(d, "BYE", ++d.CSeq, NewBranch(), "", null), d.Peer);
                return;
            }

            if (d.Answered)
                return;

            d.Answered = true;
            // The codec is always reported as PCMU with audio and without video, whatever the
            // answer's SDP holds.
            _events.onInviteAnswered(_callbackIndex, _callbackObject, d.Id, _displayName, d.LocalUri, "",
                d.RemoteUri, "PCMU", "", true, false, sipMessage);
            _events.onInviteConnected(_callbackIndex, _callbackObject, d.Id);
        }

        private void OnRegisterResponse(SipMessage m)
        {
            if (m.Status < 200 || m.CSeq != _regCSeq)
                return;

            _regTimeoutAt = DateTime.MaxValue;
            if (_regUnregistering)
                return;

            var sipMessage = new StringBuilder(m.Text);
            if (m.Status >= 300)
            {
                _regRefreshAt = DateTime.MaxValue;
                _events.onRegisterFailure(_callbackIndex, _callbackObject, m.Reason, m.Status, sipMessage);
                return;
            }

            // The registrar may grant less time than asked; the registration is refreshed halfway.
            var granted = _regExpires;
            var expires = Regex.Match(m.Get("Contact"), @";\s*expires=(\d+)");
            int value;
            if (int.TryParse(m.Get("Expires"), out value))
                granted = value;
            else if (expires.Success)
                granted = int.Parse(expires.Groups[1].Value);
            _regRefreshAt = DateTime.Now.AddSeconds(Math.Max(1, granted / 2));
            _events.onRegisterSuccess(_callbackIndex, _callbackObject, m.Reason, m.Status, sipMessage);
        }

        private void OnRequest(SipMessage m, IPEndPoint from)
        {
            var callId = m.Get("Call-ID");
            Dialog d;
            lock (_lock)
                d = _dialogs.Values.FirstOrDefault(x => x.CallId == callId);
            var sipMessage = new StringBuilder(m.Text);

            switch (m.Method)
            {
                case "INVITE":
                    if (d == null)
                    {
                        OnInvite(m, from);
                    }
                    else if (d.Incoming && m.CSeq == d.Invite.CSeq)
                    {
                        // A repeated INVITE gets the last answer again.
                        if (d.LastResponse != null)
                            Send(d.LastResponse, from);
                    }
                    else
                    {
                        Send(Response(m, 200, "OK", null, Sdp(d.Id)), from);
                    }
                    break;

                case "ACK":
                    if (d != null && d.Incoming && d.Answered && d.LastResponse != null && m.CSeq == d.Invite.CSeq)
                    {
                        d.LastResponse = null;
                        _events.onInviteConnected(_callbackIndex, _callbackObject, d.Id);
                    }
                    break;

                case "BYE":
                    if (d == null)
                    {
                        Send(Response(m, 481, "Call/Transaction Does Not Exist", null, null), from);
                        break;
                    }
                    Remove(d);
                    Send(Response(m, 200, "OK", null, null), from);
                    _events.onInviteClosed(_callbackIndex, _callbackObject, d.Id);
                    break;

                case "CANCEL":
                    if (d == null || !d.Incoming || d.Answered)
                    {
                        Send(Response(m, 481, "Call/Transaction Does Not Exist", null, null), from);
                        break;
                    }
                    Remove(d);
                    Send(Response(m, 200, "OK", null, null), from);
                    Send(Response(d.Invite, 487, "Request Terminated", d.LocalTag, null), d.Peer);
                    _events.onInviteClosed(_callbackIndex, _callbackObject, d.Id);
                    break;

                case "NOTIFY":
                    Send(Response(m, 200, "OK", null, null), from);
                    if (m.Get("Event").StartsWith("message-summary", StringComparison.OrdinalIgnoreCase))
                    {
                        // Voice-Message: new/old (urgent new/urgent old)
                        var counts = Regex.Match(m.Body, @"Voice-Message:\s*(\d+)/(\d+)(?:\s*\((\d+)/(\d+)\))?",
                            RegexOptions.IgnoreCase);
                        var account = Regex.Match(m.Body, @"Message-Account:\s*(\S+)", RegexOptions.IgnoreCase);
                        if (counts.Success)
                            _events.onWaitingVoiceMessage(_callbackIndex, _callbackObject, account.Groups[1].Value,
                                Count(counts.Groups[3]), Count(counts.Groups[4]), Count(counts.Groups[1]),
                                Count(counts.Groups[2]));
                    }
                    break;

                case "INFO":
                    Send(Response(m, 200, "OK", null, null), from);
                    // SoftPhone reads the second number as the session the INFO came in.
                    if (d != null)
                        _events.onRecvInfo(_callbackIndex, d.Id, sipMessage);
                    break;

                case "OPTIONS":
                    Send(Response(m, 200, "OK", null, null), from);
                    break;

                default:
                    Send(Response(m, 501, "Not Implemented", null, null), from);
                    break;
            }
        }

        private void OnInvite(SipMessage m, IPEndPoint from)
        {
            var d = new Dialog
            {
                CallId = m.Get("Call-ID"),
                Incoming = true,
                Invite = m,
                LocalUri = UriOf(m.Get("To")),
                LocalTag = NewToken(),
                RemoteUri = UriOf(m.Get("From")),
                RemoteTag = Tag(m.Get("From")),
                RemoteTarget = m.Get("Contact") != "" ? UriOf(m.Get("Contact")) : UriOf(m.Get("From")),
                Peer = from,
                CSeq = 0
            };
            lock (_lock)
            {
                d.Id = ++_nextSessionId;
                _dialogs[d.Id] = d;
            }

            Send(Response(m, 100, "Trying", null, null), from);
            d.LastResponse = Response(m, 180, "Ringing", d.LocalTag, null);
            Send(d.LastResponse, from);
            _events.onInviteIncoming(_callbackIndex, _callbackObject, d.Id, DisplayName(m.Get("From")), d.RemoteUri,
                DisplayName(m.Get("To")), d.LocalUri, "PCMU", "", true, false, new StringBuilder(m.Text));
        }

        private Dialog Find(int sessionId)
        {
            Dialog d;
            lock (_lock)
                return _dialogs.TryGetValue(sessionId, out d) ? d : null;
        }

        private void Remove(Dialog d)
        {
            lock (_lock)
                _dialogs.Remove(d.Id);
        }

        private void Send(string text, IPEndPoint to)
        {
            try
            {
                var bytes = Encoding.UTF8.GetBytes(text);
                _socket.SendTo(bytes, to);
            }
            catch (Exception ex)
            {
                Console.WriteLine("SIP stand-in: send failed: " + ex.Message);
            }
        }

        /// <summary>
        /// A request within the dialog, sent to its remote target. A CANCEL repeats the INVITE's
        /// headers, so it has no To tag.
        /// </summary>
        private string Request(Dialog d, string method, int cseq, string branch, string headers, string sdp)
        {
            var toTag = method != "CANCEL" && !string.IsNullOrEmpty(d.RemoteTag) ? ";tag=" + d.RemoteTag : "";
            return method + " " + d.RemoteTarget + " SIP/2.0\r\n" +
                   Via(branch) +
                   "Max-Forwards: 70\r\n" +
                   "From: " + NameAddr(_displayName, d.LocalUri) + ";tag=" + d.LocalTag + "\r\n" +
                   "To: <" + d.RemoteUri + ">" + toTag + "\r\n" +
                   "Call-ID: " + d.CallId + "\r\n" +
                   "CSeq: " + cseq + " " + method + "\r\n" +
                   (method == "CANCEL" || method == "ACK" ? "" : "Contact: <" + ContactUri() + ">\r\n") +
                   headers +
                   "User-Agent: " + _userAgent + "\r\n" +
                   Body(sdp);
        }

        private string Response(SipMessage request, int code, string reason, string toTag, string sdp)
        {
            var text = new StringBuilder("SIP/2.0 " + code + " " + reason + "\r\n");
            foreach (var h in request.Headers.Where(h => h.Key.Equals("Via", StringComparison.OrdinalIgnoreCase)))
                text.Append("Via: " + h.Value + "\r\n");
            var to = request.Get("To");
            if (toTag != null && Tag(to) == "")
                to += ";tag=" + toTag;
            text.Append("From: " + request.Get("From") + "\r\n");
            text.Append("To: " + to + "\r\n");
            text.Append("Call-ID: " + request.Get("Call-ID") + "\r\n");
            text.Append("CSeq: " + request.Get("CSeq") + "\r\n");
            if (code < 300 && code > 100 && request.Method == "INVITE")
                text.Append("Contact: <" + ContactUri() + ">\r\n");
            text.Append("User-Agent: " + _userAgent + "\r\n");
            text.Append(Body(sdp));
            return text.ToString();
        }

        private static string Body(string sdp)
        {
            if (sdp == null)
                return "Content-Length: 0\r\n\r\n";
            return "Content-Type: application/sdp\r\nContent-Length: " + Encoding.UTF8.GetByteCount(sdp) + "\r\n\r\n" + sdp;
        }

        /// <summary>
        /// An audio offer or answer with PCMU only. No media flows: the port is not opened.
        /// </summary>
        private string Sdp(int sessionId)
        {
            return "v=0\r\n" +
                   "o=- " + sessionId + " " + sessionId + " IN IP4 " + _localIp + "\r\n" +
                   "s=-\r\n" +
                   "c=IN IP4 " + _localIp + "\r\n" +
                   "t=0 0\r\n" +
                   "m=audio " + (_localPort + 2) + " RTP/AVP 0\r\n" +
                   "a=rtpmap:0 PCMU/8000\r\n";
        }

        private string Via(string branch)
        {
            return "Via: SIP/2.0/UDP " + _localIp + ":" + _localPort + ";rport;branch=" + branch + "\r\n";
        }

        private string ContactUri()
        {
            return "sip:" + _user + "@" + _localIp + ":" + _localPort;
        }

        private string ToUri(string number)
        {
            if (number.StartsWith("sip:"))
                return number;
            return "sip:" + (number.Contains("@") ? number : number + "@" + _domain);
        }

        private static SipMessage Parse(string text)
        {
            var split = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            var head = split < 0 ? text : text.Substring(0, split);
            var lines = head.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            var first = lines[0].Split(new[] { ' ' }, 3);
            if (first.Length < 3)
                return null;

            var m = new SipMessage { Text = text, Body = split < 0 ? "" : text.Substring(split + 4) };
            if (first[0] == "SIP/2.0")
            {
                m.Status = int.Parse(first[1]);
                m.Reason = first[2];
            }
            else
            {
                m.Method = first[0];
            }

            foreach (var line in lines.Skip(1))
            {
                var colon = line.IndexOf(':');
                if (colon > 0)
                    m.Headers.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
            }
            return m;
        }

        private static string UriOf(string header)
        {
            var open = header.IndexOf('<');
            if (open >= 0)
                return header.Substring(open + 1, header.IndexOf('>') - open - 1);
            return header.Split(';')[0].Trim();
        }

        private static string Tag(string header)
        {
            var tag = Regex.Match(header.Substring(header.LastIndexOf('>') + 1), @";\s*tag=([^;\s]+)");
            return tag.Success ? tag.Groups[1].Value : "";
        }

        private static string DisplayName(string header)
        {
            var open = header.IndexOf('<');
            return open > 0 ? header.Substring(0, open).Trim().Trim('"') : "";
        }

        private static string NameAddr(string displayName, string uri)
        {
            return string.IsNullOrEmpty(displayName) ? "<" + uri + ">" : "\"" + displayName + "\" <" + uri + ">";
        }

        private static int Count(Group group)
        {
            return group.Success ? int.Parse(group.Value) : 0;
        }

        private static string ReasonPhrase(int code)
        {
            switch (code)
            {
                case 480: return "Temporarily Unavailable";
                case 486: return "Busy Here";
                case 487: return "Request Terminated";
                case 603: return "Decline";
                default: return "Rejected";
            }
        }

        private static string NewToken()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private static string NewBranch()
        {
            return "z9hG4bK" + NewToken();
        }
    }
}
