/*
 * Implements the PortSIP callback interface for SoftPhone. The core calls these methods for
 * registration, call, transfer, messaging and media events, and every one returns the no-error
 * code. Most call events find the line whose stored session id matches, then update that Session,
 * the shared _activeCallLines entries or the communicator's alerts and notifications. An incoming
 * invite claims the first free line. onInviteClosed passes the ended call to CloseActiveCall,
 * which records the recent call and settles the call log. Many events are accepted and take no
 * action.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using PortSIP;
using GalleMex.Data;
using GalleMex.Logging;
using static GalleMex.Logging.LogHelper;

namespace GalleMex
{
    public partial class SoftPhone
    {
        /// <summary>
        /// Registration succeeded. Setting the flag lets a later failure be treated as a dropped
        /// connection.
        /// </summary>
        public int onRegisterSuccess(int callbackIndex, int callbackObject, string statusText,
            int statusCode, StringBuilder sipMessage)
        {
            IsConnected = true;
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// When the phone was registered before, the failure means a lost registration: the flag is
        /// cleared and the program asked to reconnect. When it never connected, the status is
        /// logged and an error box is shown.
        /// </summary>
        public int onRegisterFailure(int callbackIndex, int callbackObject, string statusText,
            int statusCode, StringBuilder sipMessage)
        {
            Debugging.Checkpoint();

            if (IsConnected)
            {
                IsConnected = false;
                Program.Reconnect();
            }
            else
            {
                IsConnected = false;
                CommunicatorLogger.Add("Failed to connect to VOIP server. Status code: " + statusCode.ToString() + ", reason: " + statusText);
                CommunicatorLogger.Flush();

                // MessageBox.Show is modal and blocks this callback thread until the user closes
                // it.
                MessageBox.Show("Unable to reach the voip server. Please contact your administrator", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            Debugging.Checkpoint();

            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// Claims the first line with no established and no ringing session by setting its receive
        /// flag. It then rejects with 486 when no line is free, or when DND is on, in which case
        /// the claimed line is freed again. Otherwise it reduces the caller to its user part,
        /// starts the active-call entry, stores the session id, and raises the alert and a
        /// notification. The call is not answered here; Answer or AnswerOnLine does that.
        /// </summary>
        public int onInviteIncoming(int callbackIndex, int callbackObject, int sessionId, string callerDisplayName,
            string caller, string calleeDisplayName, string callee, string audioCodecNames, string videoCodecNames,
            bool existsAudio, bool existsVideo, StringBuilder sipMessage)
        {
            Debugging.Checkpoint();

            var found = false;
            var index = 0;
            // Stops at the first free line, so index points to the claimed line when found is
            // true.
            for (index = 0; index < MaxLines; index++)
                if (!CallSessions[index].getSessionState() &&
                    !CallSessions[index].getRecvCallState())
                {
                    found = true;
                    CallSessions[index].setRecvCallState(true);
                    break;
                }

            if (!found)
            {
                RejectCall(sessionId, 486, "Busy here");
                Debugging.Checkpoint();
                return CONSTANT.ECoreErrorNone;
            }

            if (DND)
            {
                RejectCall(sessionId, 486, "Busy here");
                // Undoes the claim made in the loop above, so the line is free again.
                CallSessions[index].reset();
                Debugging.Checkpoint();
                return CONSTANT.ECoreErrorNone;
            }

            var id = System.Guid.NewGuid();
            // Example: "sip:1001@host" becomes "sip:1001" and then "1001". A caller without '@'
            // keeps its whole text before "sip:" is removed.
            var cName = caller;
            if (caller.Contains('@'))
                cName = caller.Split('@')[0];
            if (!String.IsNullOrEmpty(cName))
                cName = cName.Replace("sip:", "");

            // The entry is added before any answer, so a missed call still carries its caller and
            // start time into recent calls.
            AddActiveCall(index, cName, CallType.INCOMING, id);

            // Stored so that later callbacks for this call, such as onInviteClosed, can find the
            // line.
            CallSessions[index].setSessionId(sessionId);
            // The message shows the line number counting from one.
            var text = string.Format("Line {0}: Call incoming from {1}<{2}>", index + 1, callerDisplayName, cName);

            var c = Communicator.Get();

            c.AlertIncoming(true);
            // The GUID ties this notification to the active-call entry, so onInviteClosed can
            // remove it if the caller hangs up first.
            c.Notifier.AddNotification(text, index, this.phoneId, Account.ServerAddress + _brandUrl, Account.Credentials.BrandName, Utility.BuildFriendlyPhoneNumber(Account.Credentials.PublicCountryCode, Account.Credentials.PublicPhoneNumber, Account.Credentials.PublicPhoneExtension), id, cName);

            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        public int onInviteTrying(int callbackIndex, int callbackObject, int sessionId)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onInviteSessionProgress(int callbackIndex, int callbackObject, int sessionId, string audioCodecNames,
            string videoCodecNames, bool existsEarlyMedia, bool existsAudio, bool existsVideo, StringBuilder sipMessage)
        {
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// Reacts only when the session belongs to one of this phone's lines; it then calls the
        /// communicator's IncOut.
        /// </summary>
        public int onInviteRinging(int callbackIndex, int callbackObject, int sessionId, string statusText,
            int statusCode, StringBuilder sipMessage)
        {
            Debugging.Checkpoint();

            var found = false;
            for (var i = 0; i < MaxLines; i++)
                if (CallSessions[i].getSessionId() == sessionId)
                {
                    found = true;
                    break;
                }

            if (!found)
                return CONSTANT.ECoreErrorNone;

            Communicator.Get().IncOut();

            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }


        /// <summary>
        /// The remote side answered a call placed from this phone. The outgoing alert stops and the
        /// line is marked established. Sessions that belong to no line are ignored.
        /// </summary>
        public int onInviteAnswered(int callbackIndex, int callbackObject, int sessionId, string callerDisplayName,
            string caller, string calleeDisplayName, string callee, string audioCodecNames, string videoCodecNames,
            bool existsAudio, bool existsVideo, StringBuilder sipMessage)
        {
            Debugging.Checkpoint();

            var found = false;
            var i = 0;
            for (i = 0; i < MaxLines; i++)
            {
                if (CallSessions[i].getSessionId() == sessionId)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                Debugging.Checkpoint();
                return CONSTANT.ECoreErrorNone;
            }

            Communicator.Get().AlertOutgoing(false);

            CallSessions[i].setSessionState(true);
            JoinConference(i);

            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// The call attempt failed. The line's session is reset so the line reads as free.
        /// </summary>
        public int onInviteFailure(int callbackIndex, int callbackObject, int sessionId, string reason,
            int code, StringBuilder sipMessage)
        {
            Debugging.Checkpoint();

            var found = false;
            var i = 0;
            for (i = 0; i < MaxLines; i++)
            {
                if (CallSessions[i].getSessionId() == sessionId)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                Debugging.Checkpoint();
                return CONSTANT.ECoreErrorNone;
            }

            CallSessions[i].reset();
            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// Looks for the line that matches the session; no state is changed.
        /// </summary>
        public int onInviteUpdated(int callbackIndex, int callbackObject, int sessionId, string audioCodecNames,
            string videoCodecNames, bool existsAudio, bool existsVideo, StringBuilder sipMessage)
        {
            Debugging.Checkpoint();

            for (var i = 0; i < MaxLines; i++)
            {
                if (CallSessions[i].getSessionId() == sessionId)
                {
                    break;
                }
            }

            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        public int onInviteConnected(int callbackIndex, int callbackObject, int sessionId)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onInviteBeginingForward(int callbackIndex, int callbackObject, string forwardTo)
        {
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// Stops recording for the session first, even when no line matches it, then finds the
        /// line. A line that is still ringing means the caller hung up before an answer: the
        /// notification from onInviteIncoming is removed by its GUID, the alert is stopped, and the
        /// call is closed as MISSED. Any other call closes with the type stored when it started.
        /// </summary>
        public int onInviteClosed(int callbackIndex, int callbackObject, int sessionId)
        {
            _core.stopRecord(sessionId);

            Debugging.Checkpoint();

            var found = false;
            var i = 0;
            for (i = 0; i < MaxLines; i++)
            {
                if (CallSessions[i].getSessionId() == sessionId)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
                return CONSTANT.ECoreErrorNone;


            // The receive flag is still set only for a call that was never answered, because
            // Answer clears it.
            if (_callSessions[i].getRecvCallState())
            {
                Communicator.Get().Notifier.RemoveNotificationByGuid(_activeCallLines[i].ID);
                Communicator.Get().AlertIncoming(false);
                CloseActiveCall(i, CallType.MISSED);
            }
            else
            {
                CloseActiveCall(i);
            }

            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        public int onDialogStateUpdated(int callbackIndex, int callbackObject, string BLFMonitoredUri,
            string BLFDialogState,
            string BLFDialogId, string BLFDialogDirection)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onRemoteHold(int callbackIndex, int callbackObject, int sessionId)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onRemoteUnHold(int callbackIndex, int callbackObject, int sessionId, string audioCodecNames,
            string videoCodecNames, bool existsAudio, bool existsVideo)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onReceivedRefer(int callbackIndex, int callbackObject, int sessionId, int referId, string to,
            string from,
            StringBuilder referSipMessage)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onReferAccepted(int callbackIndex, int callbackObject, int sessionId)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onReferRejected(int callbackIndex, int callbackObject, int sessionId, string reason, int code)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onTransferTrying(int callbackIndex, int callbackObject, int sessionId)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onTransferRinging(int callbackIndex, int callbackObject, int sessionId)
        {
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// An attended transfer succeeded. The line's session is reset so the line can take a new
        /// call.
        /// </summary>
        public int onACTVTransferSuccess(int callbackIndex, int callbackObject, int sessionId)
        {
            Debugging.Checkpoint();

            var found = false;
            var i = 0;
            for (i = 0; i < MaxLines; i++)
            {
                if (CallSessions[i].getSessionId() == sessionId)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                return CONSTANT.ECoreErrorNone;
            }

            CallSessions[i].reset();
            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// Finds the line for the failed transfer and changes no state, so the call stays on its
        /// line.
        /// </summary>
        public int onACTVTransferFailure(int callbackIndex,
            int callbackObject, int sessionId, string reason, int code)
        {
            Debugging.Checkpoint();

            var found = false;
            for (var i = 0; i < MaxLines; i++)
            {
                if (CallSessions[i].getSessionId() == sessionId)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                Debugging.Checkpoint();
                return CONSTANT.ECoreErrorNone;
            }

            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        public int onReceivedSignaling(int callbackIndex, int callbackObject, int sessionId,
            StringBuilder signaling)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onSendingSignaling(int callbackIndex, int callbackObject, int sessionId, StringBuilder signaling)
        {
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// Shows a bubble with the branded account number and the count of new voicemail messages.
        /// The urgent and old counts and messageAccount are not used.
        /// </summary>
        public int onWaitingVoiceMessage(int callbackIndex, int callbackObject, string messageAccount,
            int urgentNewMessageCount,
            int urgentOldMessageCount, int newMessageCount, int oldMessageCount)
        {
            Debugging.Checkpoint();
            // The brand name and country code are joined with '-' and passed as the country-code
            // argument, so the brand appears before the number.
            Communicator.Get().AlertBubble(Utility.BuildFriendlyPhoneNumber(Account.Credentials.BrandName + "-" + Account.Credentials.PublicCountryCode, Account.Credentials.PublicPhoneNumber, Account.Credentials.PublicPhoneExtension) + "\n" + newMessageCount.ToString() + " new voicemail messages.");
            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        public int onWaitingFaxMessage(int callbackIndex, int callbackObject, string messageAccount,
            int urgentNewMessageCount,
            int urgentOldMessageCount, int newMessageCount, int oldMessageCount)
        {
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// Looks for the line that matches the session of the received tone; no action follows.
        /// </summary>
        public int onRecvDtmfTone(int callbackIndex, int callbackObject, int sessionId, int tone)
        {
            Debugging.Checkpoint();

            var idx = 0;
            var found = false;
            for (idx = 0; idx < MaxLines; idx++)
            {
                if (CallSessions[idx].getSessionId() == sessionId)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                Debugging.Checkpoint();
                return CONSTANT.ECoreErrorNone;
            }


            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        public int onRecvOptions(int callbackIndex, int callbackObject, StringBuilder optionsMessage)
        {
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// For a session on one of this phone's lines, shows the INFO body in a modal box that
        /// blocks this thread until closed. The line shown is the zero-based index.
        /// </summary>
        public int onRecvInfo(int callbackObject, int sessionId, StringBuilder infoMessage)
        {
            Debugging.Checkpoint();

            var idx = 0;
            var found = false;
            for (idx = 0; idx < MaxLines; idx++)
            {
                if (CallSessions[idx].getSessionId() == sessionId)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                return CONSTANT.ECoreErrorNone;
            }

            MessageBox.Show($"Received a INFO message on line {idx}: {infoMessage}", "Received a INFO message",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        public int onRecvNotifyOfSubscription(int callbackIndex, int callbackObject, int subscribeId,
            StringBuilder notifyMsg, byte[] contentData, int contentLength)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onSubscriptionFailure(int callbackIndex, int callbackObject, int subscribeId, int statusCode)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onSubscriptionTerminated(int callbackIndex, int callbackObject, int subscribeId)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onPresenceRecvSubscribe(int callbackIndex, int callbackObject, int subscribeId,
            string fromDisplayName,
            string from, string subject)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onPresenceOnline(int callbackIndex, int callbackObject, string fromDisplayName,
            string from, string stateText)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onPresenceOffline(int callbackIndex, int callbackObject, string fromDisplayName, string from)
        {
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// Looks for the line that matches the session of an in-dialog message; the content is not
        /// read.
        /// </summary>
        public int onRecvMessage(int callbackIndex, int callbackObject, int sessionId, string mimeType,
            string subMimeType, byte[] messageData, int messageDataLength)
        {
            Debugging.Checkpoint();

            var idx = 0;
            var found = false;
            for (idx = 0; idx < MaxLines; idx++)
            {
                if (CallSessions[idx].getSessionId() == sessionId)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                Debugging.Checkpoint();
                return CONSTANT.ECoreErrorNone;
            }

            Debugging.Checkpoint();
            return CONSTANT.ECoreErrorNone;
        }

        public int onRecvOutOfDialogMessage(int callbackIndex, int callbackObject, string fromDisplayName,
            string from, string toDisplayName, string to, string mimeType, string subMimeType,
            byte[] messageData, int messageDataLength)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onSendMessageSuccess(int callbackIndex, int callbackObject, int sessionId, int messageId)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onSendMessageFailure(int callbackIndex, int callbackObject, int sessionId, int messageId,
            string reason, int code)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onSendOutOfDialogMessageSuccess(int callbackIndex, int callbackObject, int messageId,
            string fromDisplayName,
            string from, string toDisplayName, string to)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onSendOutOfDialogMessageFailure(int callbackIndex, int callbackObject, int messageId,
            string fromDisplayName,
            string from, string toDisplayName, string to, string reason, int code)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onPlayAudioFileFinished(int callbackIndex, int callbackObject, int sessionId, string fileName)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onPlayVideoFileFinished(int callbackIndex, int callbackObject, int sessionId)
        {
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// RTP packets, sent and received, pass through untouched.
        /// </summary>
        public int onReceivedRtpPacket(IntPtr callbackObject, int sessionId, bool isAudio, Byte[] RTPPacket,
            int packetSize)
        {
            return CONSTANT.ECoreErrorNone;
        }

        public int onSendingRtpPacket(IntPtr callbackObject, int sessionId, bool isAudio, Byte[] RTPPacket,
            int packetSize)
        {
            return CONSTANT.ECoreErrorNone;
        }

        /// <summary>
        /// Raw audio frames are accepted and not processed.
        /// </summary>
        public int onAudioRawCallback(IntPtr callbackObject, int sessionId, int callbackType,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)]
            Byte[] data,
            int dataLength, int samplingFreqHz)
        {
            Debugging.Checkpoint();
            Debugging.Checkpoint();

            return CONSTANT.ECoreErrorNone;
        }

        public int onVideoRawCallback(IntPtr callbackObject, int sessionId, int callbackType, int width,
            int height,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)]
            Byte[] data,
            int dataLength)
        {
            return CONSTANT.ECoreErrorNone;
        }
    }
}
