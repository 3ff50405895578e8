/*
 * Wraps the two SOAP clients, one for voice settings and one for call logs, behind methods that
 * take the account's username and password on every call. Init must run first, because it creates
 * both clients for the server address. Login turns each voice account's named settings into a
 * PhoneCredentials. Most other methods make one request and either return a single field or pass
 * the result to a callback on the calling thread.
 */
using GalleMex.CallLogService;
using GalleMex.Data;
using GalleMex.Delegates;
using GalleMex.Logging;
using GalleMex.VoipService;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Windows.Forms;

namespace GalleMex.BridaNix_Connection
{
    public class BridaNixServices
    {
        #region Properties



        private svcCallLogsSoapClient callLogs;

        private svcVoipSoapClient voip;


        #endregion

        public void Init(string serverAddress)
        {

			//only certificates without SSL errors are accepted
			ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; });

			// The "https:" check ignores case and picks the SSL binding configuration by name. The
			// service paths are appended with no separator, so serverAddress must end with a
			// slash.
			if (serverAddress.StartsWith("https:", true, System.Globalization.CultureInfo.InvariantCulture))
            {
                voip = new svcVoipSoapClient("svcVoipSoapSSL", new EndpointAddress(serverAddress + "Services2/svcVoip.asmx"));

                callLogs = new svcCallLogsSoapClient("svcCallLogsSoapSSL", new EndpointAddress(serverAddress + "Services2/svcCallLogs.asmx"));
            }
            else
			{
				voip = new svcVoipSoapClient("svcVoipSoap", new EndpointAddress(serverAddress + "Services2/svcVoip.asmx"));

				callLogs = new svcCallLogsSoapClient("svcCallLogsSoap", new EndpointAddress(serverAddress + "Services2/svcCallLogs.asmx"));
            }
        }

        public void SetAvailability(string username, string password, bool isAvail)
        {

            // The null argument is passed through as given.
            voip.SetAvailability(username, password, null, isAvail);

        }

        public void SetAFKStatus(string username, string password, bool goAFK)
        {

            voip.SetAFKStatus(username, password, goAFK);

        }

        public int Upload(string username, string password, int calllogID, int? calllogAttachID, string filename, long startPos, bool isLast, byte[] data)
        {
            LogHelper.CommunicatorLogger.Add("Upload called for " + username + ", callogid " + calllogID + ", file " + filename, LogLevels.Normal);
            LogHelper.CommunicatorLogger.Flush();

            // Only the attachment id of the result is returned. Callers needing other result
            // fields must use the client directly.
            return voip.StoreCallRecording(username, password, calllogID, calllogAttachID, filename, startPos, isLast, data).CallLogAttachmentId;
        }

        public void DeleteCallLog(string username, string password, int id)
        {
            LogHelper.CommunicatorLogger.Add(username + "-Service-DeleteCallLog", LogLevels.Normal);
            LogHelper.CommunicatorLogger.Flush();


            // Errors are logged and swallowed here, so this call never throws to BridaNixAccount.
            try
            {
               
                callLogs.DeleteCallLog(username, password, id);
               
            }
            catch (Exception e)
            {
                LogHelper.ErrorLogger.Add("STServices - DeleteCallLog: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                LogHelper.ErrorLogger.Flush();
            }
        }

        public PhoneCredentials[] Login(string username, string password, out int userID)
        { 

            List<PhoneCredentials> cres = new List<PhoneCredentials>();

            // userID is -1 when there are no accounts or on failure. With several accounts it
            // holds the last account's UserID.
            userID = -1;
            try
            {
               

                NamedSettingsResult namedResults = voip.GetVoipSettings(username, password);



                if (namedResults.ResultCode == -21)
                {
                    // The message box is shown, but the accounts in the result are still
                    // processed.
                    MessageBox.Show("BridaNix Communicator is not licensed.");
                }

                foreach (VoipAccount res in namedResults.Accounts)
                {

                    PhoneCredentials cred = new PhoneCredentials();

                    userID = res.UserID;

                    // Settings are looked up by lower-cased keys. A missing key or an unparsable
                    // value throws, and the catch then drops the credentials built so far, so a
                    // failed login always returns none.
                    Dictionary<string, string> ls = Utility.LookupFromNamedSettingsLower(res.NamedSettings);

                    cred.OptionsAutoRecordCalls = bool.Parse(ls["options.autorecordcalls"]);
                    cred.OptionsEnablePersonalCalls = bool.Parse(ls["options.enablepersonalcalls"]);
                    cred.SipUseSDP = bool.Parse(ls["sip.usesdp"]);


                    cred.PublicCountryCode = res.PublicCountryCode;
                    cred.DefaultDepartmentID = res.DepartmentID;
                    cred.UrlEditCallLog = ls["bridanix.url.editcalllog"];
                    cred.UrlAddCallLog = ls["bridanix.url.addcalllog"];
                    cred.UrlAsyncHeartbeat = ls["bridanix.url.asyncheartbeat"];
                    cred.UrlLoginWithHandshake = ls["bridanix.url.loginwithhandshake"];
                    cred.UrlUserDetailsByPhone = ls["bridanix.url.userdetailsbyphone"];
                    cred.UrlHelp = ls["bridanix.url.help"];
                    cred.BrandLogoUrl = ls["brand.logourl"];
                    cred.BrandMainPhoneNumber = ls["brand.mainphonenumber"];
                    cred.BrandName = ls["brand.name"];
                    cred.PublicPhoneExtension = res.PublicExtension;
                    cred.DefaultGroupID = res.GroupID;
                    // Each credential is given its own local SIP port from Utility.
                    cred.LocalSipPort = Utility.GetNextSipPort();
                    cred.OptionsMaxLines = int.Parse(ls["options.maxlines"]);
                    cred.OptionsMinCallLogLength = int.Parse(ls["options.mincallloglength"]);
                    cred.PublicPhoneNumber = res.PublicPhoneNumber;
                    cred.SipAuthName = ls["sip.authname"];
                    cred.UserDisplayName = ls["user.displayname"];
                    cred.UserPassword = ls["user.password"];
                    cred.SipServer = ls["sip.server"];
                    cred.SipPort = int.Parse(ls["sip.port"]);
                    cred.SipOutboundProxyServer = ls["sip.outboundproxyserver"];
                    // A blank port setting becomes 0 instead of failing the parse. The same
                    // applies to the STUN port below.
                    cred.SipOutboundProxyPort = int.Parse(String.IsNullOrWhiteSpace(ls["sip.outboundproxyport"]) ? "0" : ls["sip.outboundproxyport"]);
                    cred.SipDomain = ls["sip.domain"];
                    cred.UserUsername = ls["user.username"];
                    cred.StunServer = ls["stun.server"];
                    cred.StunPort = int.Parse(String.IsNullOrWhiteSpace(ls["stun.port"]) ? "0" : ls["stun.port"]);
                    cred.BridaNixVersion = ls["bridanix.version"];
                    cred.IsAvailable = res.IsAvailable;
                    cred.IsBusy = res.IsBusy;
                    // A VoipAccountGuid that is not a valid GUID throws, so the whole login
                    // returns nothing.
                    cred.VoipAccountGuid = new Guid(res.VoipAccountGuid);

                    cres.Add(cred);
                }

            }
            catch (Exception e)
            {
                LogHelper.ErrorLogger.Add("STService - Login: ", LogLevels.Normal);
                LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
                LogHelper.ErrorLogger.Flush();
                cres.Clear();
                userID = -1;

                Console.WriteLine(e.ToString());
            }

            return cres.ToArray();
        }

        public void GetCallLogs(string username, string password, int userID, GetCallLogsDelegate onComplete)
        {
            // Fetches the user's call logs from seven days before now to seven days after, and
            // passes them to onComplete on the calling thread.
            CallLogInfoResultArray logres = callLogs.GetCallLogByUser(username, password, userID, DateTime.Now.AddDays(-7), DateTime.Now.AddDays(7));

            if (onComplete != null)
            {
                onComplete(logres.CallLogs);
            }
        }

        public void CreateCallLog(string username, string password, string subject, string phoneNumber, bool incoming, int group, int department, string user, CreateCallLogDelegate del, Guid? phone)
        {
            // Fields are sent as "Name=value" strings. DateStart and DateEnd are both the current
            // UTC time in round-trip "o" format. The department argument is not included.
            CallLogIdResult res = callLogs.CreateCallLog2(username, password, new ArrayOfString() { "Subject=" + subject,
                "PhoneNumber=" + phoneNumber,
                "IncomingCall=" + incoming.ToString(),
                "DateStart=" + DateTime.UtcNow.ToString("o"),
                "DateEnd=" + DateTime.UtcNow.ToString("o"),
                "GroupID=" + group,
                "UserID=" + user});

            if (del != null)
            {
                // The phone id given by the caller is passed back with the new call log id, so the
                // callback can match the result to a line.
                del(res.CallLogId, phone);
            }
        }

        public void ModifyCallLog(string username, string password, int logID, ArrayOfString parameters)
        {
            callLogs.ModifyCallLog(username, password, logID, parameters);
        }

        public void GetContacts(string username, string password, GetContactsDelegate del)
        {
            ContactItemListResult res = voip.GetContacts(username, password);

            if (del != null)
            {
                del(res.Contacts);
            }
        }

        public string GetCallLogNumber(string username, string password, int callLogId)
        {
            CallLogInfoResult info = callLogs.GetCallLog(username, password, callLogId);
            // A null result gives an empty string. Otherwise the call number is read without
            // further checks.
            if (info == null)
                return string.Empty;

            return info.CallLog.CallNumber;
        }

        public string GetHandShake(string username, string password)
        {
            // Returns only the token, which BridaNixAccount caches for ten minutes.
            return voip.GetLoginHandshake(username, password).HandshakeToken;
        }
    }


}
