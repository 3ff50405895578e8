namespace PortSIP {
    using Microsoft.Win32.SafeHandles;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Xml.Serialization;

    /// <summary>
    /// SIP callback events
    /// </summary>
    internal interface SIPCallbackEvents
    {
        // Events - Register and call callbacks
        
		/// <summary>
        /// Register to server success.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
		int onRegisterSuccess(int callbackIndex, int callbackObject, string statusText, int statusCode, StringBuilder sipMessage);

        /// <summary>
        /// Register to server failure.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
		int onRegisterFailure(int callbackIndex, int callbackObject, string statusText, int statusCode, StringBuilder sipMessage);

        /// <summary>
        /// An incoming call.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">Indecated the incoming session identity, it's need attached to reject, or hangup the incoming call.</param>
		int onInviteIncoming(int callbackIndex, int callbackObject, int sessionId, string callerDisplayName, string caller, string calleeDisplayName, string callee, string audioCodecNames, string videoCodecNames, bool existsAudio, bool existsVideo, StringBuilder sipMessage);

        /// <summary>
        /// Sent an INVITE message.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session of the INVITE message.</param>
		int onInviteTrying(int callbackIndex, int callbackObject, int sessionId);

        /// <summary>
        /// Remote party is ringing.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session of the ringing event.</param>
		int onInviteSessionProgress(int callbackIndex, int callbackObject, int sessionId, string audioCodecNames, string videoCodecNames, bool existsEarlyMedia, bool existsAudio, bool existsVideo, StringBuilder sipMessage);

        /// <summary>
        /// Remote party has ringing.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session of the ringing event.</param>
		int onInviteRinging(int callbackIndex, int callbackObject, int sessionId, string statusText, int statusCode, StringBuilder sipMessage);
		
		/// <summary>
        /// Remote party has answered.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session of the answered event.</param>
		int onInviteAnswered(int callbackIndex, int callbackObject, int sessionId, string callerDisplayName, string caller, string calleeDisplayName, string callee, string audioCodecNames, string videoCodecNames, bool existsAudio, bool existsVideo, StringBuilder sipMessage);

        /// <summary>
        /// Failed to call.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The sessionId of the failure event.</param>
        /// <param name="reason">The related text of code.</param>
        /// <param name="code">The failure code of the event.</param>
		int onInviteFailure(int callbackIndex, int callbackObject, int sessionId, string reason, int code, StringBuilder sipMessage);

        /// <summary>
        /// The session has been update by remote side.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The id of the session to be updated.</param>
        /// <param name="audioCodecNames">The audio codec of the updated session.</param>
        /// <param name="videoCodecNames">The video codec of the updated session.</param>
        /// <param name="existsAudio">True means the updated session has audio.</param>
        /// <param name="existsVideo">True means the updated session has video.</param>
		int onInviteUpdated(int callbackIndex, int callbackObject, int sessionId, string audioCodecNames, string videoCodecNames, bool existsAudio, bool existsVideo, StringBuilder sipMessage);

        /// <summary>
        /// The connection has been established
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session of the connected call connection.</param>
		int onInviteConnected(int callbackIndex, int callbackObject, int sessionId);

        /// <summary>
        /// A call is transferring
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="forwardTo">The target that the call is transferring to.</param>
		int onInviteBeginingForward(int callbackIndex, int callbackObject, string forwardTo);

        /// <summary>
        /// The call is closed
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session of the closed call session.</param>
		int onInviteClosed(int callbackIndex, int callbackObject, int sessionId);

        /// <summary>
        /// The SIP event state callback
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
		int onDialogStateUpdated(int callbackIndex, int callbackObject, string BLFMonitoredUri, string BLFDialogState, string BLFDialogId, string BLFDialogDirection);

        /// <summary>
        /// Remote party put the call on hold.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
		int onRemoteHold(int callbackIndex, int callbackObject, int sessionId);
		
		/// <summary>
        /// Remote party resume the call.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
		int onRemoteUnHold(int callbackIndex, int callbackObject, int sessionId, string audioCodecNames, string videoCodecNames, bool existsAudio, bool existsVideo);

        /// <summary>
        /// Early REFER or REFER with no Refer-Sub header,
        /// 
        /// Here means the application is responsible for accepting or rejecting this REFER request.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
        /// <param name="referId">The refer id of the event.</param>
        /// <param name="to">The target that the call is transferring to.</param>
        /// <param name="from">The referer.</param>
        /// <param name="referSipMessage">The REFER SIP message.</param>
        int onReceivedRefer(int callbackIndex, int callbackObject, int sessionId, int referId, string to, string from, StringBuilder referSipMessage);

        /// <summary>
        /// The REFER request accepted
        /// 
        /// This event only occurs when blind-transfer.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
		int onReferAccepted(int callbackIndex, int callbackObject, int sessionId);

        /// <summary>
        /// The REFER request failed.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
        /// <param name="reason">The related text of code.</param>
        /// <param name="code">The failure code of the transfer.</param>
		int onReferRejected(int callbackIndex, int callbackObject, int sessionId, string reason, int code);

        /// <summary>
        /// The call transfer is trying. This event only occurs on call transfer caller side.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
		int onTransferTrying(int callbackIndex, int callbackObject, int sessionId);

        /// <summary>
        /// The transfer target is ringing. This event only occurs on call transfer caller side.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
		int onTransferRinging(int callbackIndex, int callbackObject, int sessionId);

        /// <summary>
        /// ACTV transfer success.
        /// 
        /// This event only occurs on ACTV transfer the call.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
		int onACTVTransferSuccess(int callbackIndex, int callbackObject, int sessionId);

        /// <summary>
        /// ACTV transfer failure.
        /// 
        /// This event only occurs on ACTV transfer the call.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
        /// <param name="reason">The related text of code.</param>
        /// <param name="code">The failure code of the ACTV transfer.</param>
		int onACTVTransferFailure(int callbackIndex, int callbackObject, int sessionId, string reason, int code);

        /// <summary>
        /// Received any signaling messages.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
        /// <param name="signaling">The SIP message string.</param>
		int onReceivedSignaling(int callbackIndex, int callbackObject, int sessionId, StringBuilder signaling);

        /// <summary>
        /// Sending any signalings.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
        /// <param name="signaling">The SIP message string.</param>
		int onSendingSignaling(int callbackIndex, int callbackObject, int sessionId, StringBuilder signaling);

        //Event - SIP event callbacks

        /// <summary>
        /// Received voice message waiting notification (RFC3842).
        /// 
        /// If "SUBSCRIBE-MWI" option is been set, it will receive this event.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="messageAccount">The voice message waiting indication.</param>
        /// <param name="urgentNewMessageCount">Urgent new message count.</param>
        /// <param name="urgentOldMessageCount">Urgent old message count.</param>
        /// <param name="newMessageCount">New message count.</param>
        /// <param name="oldMessageCount">Old message count.</param>
		int onWaitingVoiceMessage(int callbackIndex, int callbackObject, string messageAccount, int urgentNewMessageCount, int urgentOldMessageCount, int newMessageCount, int oldMessageCount);

        /// <summary>
        /// Received fax message waiting notification (RFC3842).
        /// 
        /// If "SUBSCRIBE-MWI" option is been set, it will receive this event.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="messageAccount">The fax message waiting indication.</param>
        /// <param name="urgentNewMessageCount">Urgent new message count.</param>
        /// <param name="urgentOldMessageCount">Urgent old message count.</param>
        /// <param name="newMessageCount">New message count.</param>
        /// <param name="oldMessageCount">Old message count.</param>
		int onWaitingFaxMessage(int callbackIndex, int callbackObject, string messageAccount, int urgentNewMessageCount, int urgentOldMessageCount, int newMessageCount, int oldMessageCount);

        /// <summary>
        /// Received DTMF tone.
        /// 
        /// This event only occurs when DTMF-RFC2833.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
        /// <param name="tone">DTMF tone value (0-15)</param>
		int onRecvDtmfTone(int callbackIndex, int callbackObject, int sessionId, int tone);

        /// <summary>
        /// Received OPTIONS message.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="optionsMessage">The OPTIONS SIP messages.</param>
		int onRecvOptions(int callbackIndex, int callbackObject, StringBuilder optionsMessage);

        /// <summary>
        /// Received INFO message.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="infoMessage">The INFO SIP message.</param>
		int onRecvInfo(int callbackIndex, int callbackObject, StringBuilder infoMessage);

        /// <summary>
        /// Received notification of subscription.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="subscribeId">The subscribeId indecat which subscribe will be notify.</param>
        /// <param name="notifyMsg">The notification SIP message.</param>
        /// <param name="contentData">The notification detail data message.</param>
        /// <param name="contentLenght">The notification detail data message length.</param>
		int onRecvNotifyOfSubscription(int callbackIndex, int callbackObject, int subscribeId, StringBuilder notifyMsg, byte[] contentData, int contentLenght);

        /// <summary>
        /// The subscription failure.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="subscribeId">The subscribeId indecat which subscribe has failure.</param>
        /// <param name="statusCode">The failure code of subscription request.</param>
		int onSubscriptionFailure(int callbackIndex, int callbackObject, int subscribeId, int statusCode);

        /// <summary>
        /// The subscription terminated.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="subscribeId">The subscribeId indecat which subscribe has terminated.</param>
		int onSubscriptionTerminated(int callbackIndex, int callbackObject, int subscribeId);

        //Event - SIP event callbacks

        /// <summary>
        /// Presence subscribe request.
        /// 
        /// If server try to announce this account online state, it should send NOTIFY message to this subscriber.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="subscribeId">The subscribeId indecat which account has pending subscribtion.</param>
        /// <param name="fromDisplayName">Subscription display name.</param>
        /// <param name="from">Subscription identify.</param>
        /// <param name="subject">Subscription subject.</param>
		int onPresenceRecvSubscribe(int callbackIndex, int callbackObject, int subscribeId, string fromDisplayName, string from, string subject);

        /// <summary>
        /// Presence online notify.
        /// 
        /// Received publish account online state.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="fromDisplayName">Notify display name.</param>
        /// <param name="from">Notify identify.</param>
        /// <param name="stateText">The account online state.</param>
		int onPresenceOnline(int callbackIndex, int callbackObject, string fromDisplayName, string from, string stateText);

        /// <summary>
        /// Presence offline notify.
        /// 
        /// Received publish account offline state.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="fromDisplayName">Notify display name.</param>
        /// <param name="from">Notify identify.</param>
		int onPresenceOffline(int callbackIndex, int callbackObject, string fromDisplayName, string from);

        //Event - SIP event callbacks

        /// <summary>
        /// Received a instant message.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
        /// <param name="mimeType">The mime type of the message.</param>
        /// <param name="subMimeType">The subset mime type of the message.</param>
        /// <param name="messageData">The message instant arrived.</param>
        /// <param name="messageDataLength">The message length instant arrived.</param>
		int onRecvMessage(int callbackIndex, int callbackObject, int sessionId, string mimeType, string subMimeType, byte[] messageData, int messageDataLength);

        /// <summary>
        /// Received an out of dialog (standalone) message.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="fromDisplayName">The caller display name.</param>
        /// <param name="from">The caller address who sent the message.</param>
        /// <param name="toDisplayName">The receiver display name.</param>
        /// <param name="to">The receiver address who received the message.</param>
        /// <param name="mimeType">The mime type of the message.</param>
        /// <param name="subMimeType">The sub set mime type of the message.</param>
        /// <param name="messageData">Received message instant, its maybe binary data.</param>
        /// <param name="messageDataLength">The length of message.</param>
		int onRecvOutOfDialogMessage(int callbackIndex, int callbackObject, string fromDisplayName, string from, string toDisplayName, string to, string mimeType, string subMimeType, byte[] messageData, int messageDataLength);

        /// <summary>
        /// Send instant message success.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
        /// <param name="messageId">The message id of current session.</param>
		int onSendMessageSuccess(int callbackIndex, int callbackObject, int sessionId, int messageId);

        /// <summary>
        /// Send instant message failure.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
        /// <param name="messageId">The message id of the event.</param>
        /// <param name="reason">The failure text of this event.</param>
        /// <param name="code">The failure code of this event.</param>
		int onSendMessageFailure(int callbackIndex, int callbackObject, int sessionId, int messageId, string reason, int code);

        /// <summary>
        /// Send standalone message success.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="messageId">The message id of current session.</param>
        /// <param name="toDisplayName">The receiver display name of current session.</param>
        /// <param name="to">The receiver address of current session.</param>
		int onSendOutOfDialogMessageSuccess(int callbackIndex, int callbackObject, int messageId, string fromDisplayName, string from, string toDisplayName, string to);

        /// <summary>
        /// Standalone message has failure.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="messageId">The message id of the failure event.</param>
        /// <param name="toDisplayName">The receiver display name of the failure session.</param>
        /// <param name="to">The receiver address of the failure session.</param>
        /// <param name="reason">The failure text of this event.</param>
        /// <param name="code">The failure code of this event.</param>
		int onSendOutOfDialogMessageFailure(int callbackIndex, int callbackObject, int messageId, string fromDisplayName, string from, string toDisplayName, string to, string reason, int code);

        // Events - Audio file event callbacks
        /// <summary>
        /// Audio file playback finished.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
        /// <param name="fileName">The path of the file that finished play.</param>
		int onPlayAudioFileFinished(int callbackIndex, int callbackObject, int sessionId, string fileName);

        /// <summary>
        /// Video file playback finished.
        /// </summary>
        /// <param name="callbackIndex">Callback index of the message.</param>
        /// <param name="callbackObject">Callback object of the message.</param>
        /// <param name="sessionId">The session id of the event.</param>
		int onPlayVideoFileFinished(int callbackIndex, int callbackObject, int sessionId);

        //Events - RTP packet event callbacks
        /// <summary>
        /// The RTP packet callback.
        /// </summary>
        /// <param name="callbackObject">Callback object of the RTP packet.</param>
        /// <param name="sessionId">The session id of the RTP packet.</param>
        /// <param name="isAudio">True is audio RTP packet.</param>
        /// <param name="RTPPacket">The pointer of RTP packet buffer.</param>
        /// <param name="packetSize">The size of RTP packet.</param>
		int onReceivedRtpPacket(IntPtr callbackObject, int sessionId, bool isAudio, byte[] RTPPacket, int packetSize);

        /// <summary>
        /// The outside RTP packet callback before sending to remote.
        /// </summary>
        /// <param name="callbackObject">Callback object of the RTP packet.</param>
        /// <param name="sessionId">The session id of the RTP packet.</param>
        /// <param name="isAudio">True is audio RTP packet.</param>
        /// <param name="RTPPacket">The pointer of RTP packet buffer.</param>
        /// <param name="packetSize">The size of RTP packet.</param>
		int onSendingRtpPacket(IntPtr callbackObject, int sessionId, bool isAudio, byte[] RTPPacket, int packetSize);

        //Events - Audio raw callback
        /// <summary>
        /// The audio raw data callback, this callback supports: record local audio device and playback remote audio devices. 
        /// </summary>
        /// <param name="callbackObject">Callback object of the callback.</param>
        /// <param name="sessionId">The session id of the callback.</param>
        /// <param name="callbackType">The type of this event, whether playback remote audio or record local audio.</param>
        /// <param name="data">Audio data of callback, depend on callback type.</param>
        /// <param name="dataLength">The length of callback data.</param>
        /// <param name="samplingFreqHz">sampling frequency in Hertz (samples per second).</param>
		int onAudioRawCallback(IntPtr callbackObject, int sessionId, int callbackType, byte[] data, int dataLength, int samplingFreqHz);

        //Events - Video raw callback
        /// <summary>
        /// The video raw data callback.
        /// </summary>
        /// <param name="callbackObject">Callback object of the callback.</param>
        /// <param name="sessionId">The session id of the callback.</param>
        /// <param name="callbackType">The type of this event, whether local or remote video.</param>
        /// <param name="width">The width of the captured video.</param>
        /// <param name="height">The height of the captured video.</param>
        /// <param name="data">The data of the video frame, depend on the type of the event.</param>
        /// <param name="dataLength">The length of the video frame data.</param>
		int onVideoRawCallback(IntPtr callbackObject, int sessionId, int callbackType, int width, int height, byte[] data, int dataLength);
    }

    /// <summary>
    /// Defined SIP transport type
    /// </summary>
	public enum TRANSPORT_TYPE {
		/// <summary>
        /// Sent SIP packet over UDP
        /// </summary>		
		TRANSPORT_UDP = 0,
		/// <summary>
        /// Sent SIP packet over TLS (Transport Layer Security)
        /// </summary>
		TRANSPORT_TLS = 1,
		/// <summary>
        /// Sent SIP packet over TCP (Transport Control Protocol)
        /// </summary>
		TRANSPORT_TCP = 2,
		/// <summary>
        /// Sent SIP packet over PERS, Experimental use only.
        /// </summary>
		TRANSPORT_PERS = 3,
	}

    /// <summary>
    /// The Audio Codecs type
    /// </summary>
	public enum AUDIOCODEC_TYPE
	{
		/// <summary>
        /// Audio not supported
        /// </summary>
		AUDIOCODEC_NONE = -1,
		/// <summary>
        /// Audio codec G729
        /// </summary>
		AUDIOCODEC_G729 = 18,
		/// <summary>
        /// Audio codec G711_ALAW
        /// </summary>
		AUDIOCODEC_PCMA = 8,
		/// <summary>
        /// Audio codec G711_ULAW
        /// </summary>
		AUDIOCODEC_PCMU = 0,
		/// <summary>
        /// Audio codec GSM
        /// </summary>
		AUDIOCODEC_GSM = 3,
		/// <summary>
        /// Audio codec G723
        /// </summary>
		AUDIOCODEC_G723 = 4,
		/// <summary>
        /// Audio codec G722
        /// </summary>
		AUDIOCODEC_G722 = 9,
		/// <summary>
        /// Audio codec iLBC
        /// </summary>
		AUDIOCODEC_ILBC = 97,
		/// <summary>
        /// Audio codec AMR
        /// </summary>
		AUDIOCODEC_AMR = 98,
		/// <summary>
        /// Audio codec AMRWB
        /// </summary>
		AUDIOCODEC_AMRWB = 99,
		/// <summary>
        /// Audio codec SPEEX
        /// </summary>
		AUDIOCODEC_SPEEX = 100,
		/// <summary>
        /// Audio codec SPEEXWB
        /// </summary>
		AUDIOCODEC_SPEEXWB = 102,
		/// <summary>
        /// Audio codec ISAC 16khz Audio codec
        /// </summary>
		AUDIOCODEC_ISACWB = 103,
		/// <summary>
        /// Audio codec ISAC 32khz Audio codec
        /// </summary>
		AUDIOCODEC_ISACSWB = 104,
		/// <summary>
        /// Audio codec G7221
        /// </summary>
		AUDIOCODEC_G7221 = 121,
		/// <summary>
        /// Audio codec OPUS
        /// </summary>
		AUDIOCODEC_OPUS = 105,

		/// <summary>
        /// DTMF codec
        /// </summary>
		AUDIOCODEC_DTMF = 101
	}

    /// <summary>
    /// The Video Codecs type
    /// </summary>
	public enum VIDEOCODEC_TYPE
	{
		/// <summary>
        /// Video codec not supported
        /// </summary>
		VIDEO_CODE_NONE = -1,
		/// <summary>
        /// Video codec I420
        /// </summary>
		VIDEO_CODEC_I420 = 113,
		/// <summary>
        /// Video codec H263
        /// </summary>
		VIDEO_CODEC_H263 = 34,
		/// <summary>
        /// Video codec H263 1998
        /// </summary>
		VIDEO_CODEC_H263_1998 = 115,
		/// <summary>
        /// Video codec H264
        /// </summary>
		VIDEO_CODEC_H264 = 125,
		/// <summary>
        /// Video codec VP8
        /// </summary>
		VIDEO_CODEC_VP8 = 120,
		/// <summary>
        /// Video codec VP9
        /// </summary>
		VIDEO_CODEC_VP9 = 122
	}
    /// <summary>
    /// The DTMF method type.
    /// </summary>
	public enum DTMF_METHOD {
		/// <summary>
        /// Use RFC2833 to send DTMF methods, this is recommended.
        /// </summary>
		DTMF_RFC2833 = 0,
		/// <summary>
        /// Use SIP INFO messages to send the DTMF.
        /// </summary>
		DTMF_INFO = 1
	}
    /// <summary>
    /// Audio record format.
    /// </summary>
    public enum AUDIO_RECORDING_FILEFORMAT {
        /// <summary>
        /// Wav file, PCM audio data.
        /// </summary>
        FILEFORMAT_WAVE = 1,
        /// <summary>
        /// Amr file, AMR or AMR-WB audio data.
        /// </summary>
        FILEFORMAT_AMR = 2    
    }
    /// <summary>
    /// The record mode.
    /// </summary>
    public enum RECORD_MODE
    {
        /// <summary>
        /// Do not record audio file.
        /// </summary>
        RECORD_NONE = 0,
        /// <summary>
        /// Record the audio frame gor receiving.
        /// </summary>
        RECORD_RECV = 1,
        /// <summary>
        /// Record the audio frame for sending.
        /// </summary>
        RECORD_SEND = 2,
        /// <summary>
        /// Record both sending and receiving audio frame.
        /// </summary>
        RECORD_BOTH = 3        
    }
    /// <summary>
    /// SRTP Type
    /// </summary>
	public enum SRTP_POLICY {
        /// <summary>
        /// SRTP is not used.
        /// </summary>
		SRTP_POLICY_NONE = 0,
        /// <summary>
        /// SRTP is mandatory.
        /// </summary>
		SRTP_POLICY_FORCE = 1,
        /// <summary>
        /// SRTP is optional.
        /// </summary>
		SRTP_POLICY_PREFER = 2
	}
    /// <summary>
    /// Audio stream callback mode
    /// </summary>
    public enum AUDIOSTREAM_CALLBACK_MODE
    {
        /// <summary>
        /// No callback
        /// </summary>
        AUDIOSTREAM_NONE = 0,
        /// <summary>
        /// Callback local audio data per channel
        /// </summary>
        AUDIOSTREAM_LOCAL_PER_CHANNEL = 1,
        /// <summary>
        /// Callback remote audio data per channel
        /// </summary>
        AUDIOSTREAM_REMOTE_PER_CHANNEL = 2,
        /// <summary>
        /// Callback both local and remote audio data per channel
        /// </summary>
        AUDIOSTREAM_BOTH = 3
    }
    /// <summary>
    /// Video stream callback mode
    /// </summary>
    public enum VIDEOSTREAM_CALLBACK_MODE
    {
        /// <summary>
        /// No callback
        /// </summary>
        VIDEOSTREAM_NONE = 0,
        /// <summary>
        /// Callback local video data per channel
        /// </summary>
        VIDEOSTREAM_LOCAL = 1,
        /// <summary>
        /// Callback remote video data per channel
        /// </summary>
        VIDEOSTREAM_REMOTE = 2,
        /// <summary>
        /// Callback both local and remote video data per channel
        /// </summary>
        VIDEOSTREAM_BOTH = 3
    }
    /// <summary>
    /// The session refresh mode.
    /// </summary>
    public enum SESSION_REFRESH_MODE
    {
        /// <summary>
        /// Use UAC mode update session.
        /// </summary>
        SESSION_REFERESH_UAC = 0,
        /// <summary>
        /// Use UAS mode update session.
        /// </summary>
        SESSION_REFERESH_UAS = 1        
    }

    /// <summary>
    /// The PortSIP SDK callback session 
    /// </summary>
    public enum CALLBACK_SESSION_ID
    {
        /// <summary>
        /// The local mixer callback id
        /// </summary>
        PORTSIP_LOCAL_MIX_ID = -1,
        /// <summary>
        /// The remote mixer callback id
        /// </summary>
        PORTSIP_REMOTE_MIX_ID = -2,
    }

    /// <summary>
    /// Defined Parameter value of Automatic Gain Control
    /// </summary>
    public enum AGC_MODES {
        /// <summary>
        /// Disable Automatic Gain Control
        /// </summary>
        AGC_NONE = 0,
        /// <summary>
        /// Default mode
        /// </summary>
        AGC_DEFAULT = 1,
        /// <summary>
        /// Adaptive mode for use when analog volume control exists
        /// </summary>
        AGC_ADAPTIVE_ANALOG = 2,
        /// <summary>
        /// Adaptive mode for situations in which the analog volume control is unavailable.
        /// </summary>
        AGC_ADAPTIVE_DIGITAL = 3,
        /// <summary>
        /// Scaling takes place in the digital domain (e.g. for conference servers and embedded devices)
        /// </summary>
        AGC_FIXED_DIGITAL = 4
    }

    /// <summary>
    /// Defined Parameter value of Echo Canceller
    /// </summary>
    public enum EC_MODES {
        /// <summary>
        /// Disable Echo Canceller
        /// </summary>
        EC_NONE = 0,
        /// <summary>
        /// Default mode
        /// </summary>
        EC_DEFAULT = 1,
        /// <summary>
        /// Conferencing default aggressiveness. (AEC in full-duplex mode)
        /// </summary>
        EC_CONFERENCE = 2,
        /// <summary>
        /// Acoustic Echo Cancellation
        /// </summary>
        EC_AEC = 3,
        /// <summary>
        /// Acoustic Echo Control for Mobile, earpiece or loudspeaker headset mode.
        /// </summary>
        EC_AECM_1 = 4,
        /// <summary>
        /// Acoustic Echo Control for Mobile, earpiece mode
        /// </summary>
        EC_AECM_2 = 5,
        /// <summary>
        /// Acoustic Echo Control for Mobile, loudspeaker mode
        /// </summary>
        EC_AECM_3 = 6,
        /// <summary>
        /// Acoustic Echo Control for Mobile, earpiece or loudspeaker mode
        /// </summary>
        EC_AECM_4 = 7
    }

    /// <summary>
    /// Defined Parameter value of Noise Reduction
    /// </summary>
    public enum NS_MODES {
        /// <summary>
        /// Disable Noise Reduction
        /// </summary>
        NS_NONE = 0,
        /// <summary>
        /// Default mode
        /// </summary>
        NS_DEFAULT = 1,
        /// <summary>
        /// Conferencing default aggressiveness.
        /// </summary>
        NS_Conference = 2,
        /// <summary>
        /// Low Suppression.
        /// </summary>
        NS_LOW_SUPPRESSION = 3,
        /// <summary>
        /// Moderate Suppression.
        /// </summary>
        NS_MODERATE_SUPPRESSION = 4,
        /// <summary>
        /// High Suppression.
        /// </summary>
        NS_HIGH_SUPPRESSION = 5,
        /// <summary>
        /// Very High Suppression.
        /// </summary>
        NS_VERY_HIGH_SUPPRESSION = 6
    }

    /// <summary>
    /// Defined PortSIP SDK log level.
    /// </summary>
    public enum PORTSIP_LOG_LEVEL {
        /// <summary>
        /// This level will not log anything.
        /// </summary>
        PORTSIP_LOG_NONE = -1,
        /// <summary>
        /// This level will log error message, maybe the error will affect your application run correctly.
        /// </summary>
        PORTSIP_LOG_ERROR = 1,  //Log will only have error log.
                                /// <summary>
                                /// This level will log warning message that SDK want to show to developer.
                                /// </summary>
        PORTSIP_LOG_WARNING = 2,    //Log have Errors and Warning log.
                                    /// <summary>
                                    /// This level will log some message that SDK internal status or events.
                                    /// </summary>
        PORTSIP_LOG_INFO = 3,   //Log will have Errors,Warning and INFO log. It is most used to debug, but it's very huge and some performance impact.

        /// <summary>
        /// This level will log SIP packets, it is very detail for program dump. Only for development, do not recommend to use it in your production. it has very huge and some performance impact.
        /// </summary>
        PORTSIP_LOG_DEBUG = 4

    }
}
