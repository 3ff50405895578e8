/*
 * Carries one line's settings as plain public fields with no logic of its own, so a field the
 * reader leaves unset keeps its type's default: false, zero, null or Guid.Empty.
 */
using System;

namespace GalleMex.Data
{
    /// <summary>
    /// The settings of one phone line, as BridaNixServices.Login reads them from the server.
    /// </summary>
    public class PhoneCredentials
    {
        public bool OptionsAutoRecordCalls;
        public bool OptionsEnablePersonalCalls;
        public bool SipUseSDP;
        public string PublicCountryCode;
        public int DefaultDepartmentID;
        /// <summary>
        /// Each service endpoint is held as its own full string; no field here is built from
        /// another.
        /// </summary>
        public string UrlEditCallLog;
        public string UrlAddCallLog;
        public string UrlAsyncHeartbeat;
        public string UrlLoginWithHandshake;
        public string UrlUserDetailsByPhone;
        public string UrlHelp;
        public string BrandLogoUrl;
        public string BrandMainPhoneNumber;
        public string BrandName;
        public string PublicPhoneExtension;
        public int DefaultGroupID;
        public int LocalSipPort;
        public int OptionsMaxLines;
        public int OptionsMinCallLogLength;
        public string PublicPhoneNumber;
        public string SipAuthName;
        public string UserDisplayName;
        public string UserPassword;
        public string SipServer;
        public int SipPort;
        public string SipOutboundProxyServer;
        public int SipOutboundProxyPort;
        public string SipDomain;
        public string UserUsername;
        public string StunServer;
        public int StunPort;
        public string BridaNixVersion;
        /// <summary>
        /// IsAvailable and IsBusy are separate flags, and nothing here keeps them from both being
        /// true or both false.
        /// </summary>
        public bool IsAvailable;
        public bool IsBusy;
        public Guid VoipAccountGuid;
    }
}
