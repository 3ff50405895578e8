namespace GalleMex.VoipService {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class svcVoipSoapClient : System.ServiceModel.ClientBase<GalleMex.VoipService.svcVoipSoap>, GalleMex.VoipService.svcVoipSoap {
        
        public svcVoipSoapClient() {
        }
        
        public svcVoipSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public svcVoipSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public svcVoipSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public svcVoipSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.VoipService.GetContactsResponse GalleMex.VoipService.svcVoipSoap.GetContacts(GalleMex.VoipService.GetContactsRequest request) {
            return base.Channel.GetContacts(request);
        }
        
        public GalleMex.VoipService.ContactItemListResult GetContacts(string authUserName, string authPassword) {
            GalleMex.VoipService.GetContactsRequest inValue = new GalleMex.VoipService.GetContactsRequest();
            inValue.Body = new GalleMex.VoipService.GetContactsRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            GalleMex.VoipService.GetContactsResponse retVal = ((GalleMex.VoipService.svcVoipSoap)(this)).GetContacts(inValue);
            return retVal.Body.GetContactsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.VoipService.GetContactsResponse> GalleMex.VoipService.svcVoipSoap.GetContactsAsync(GalleMex.VoipService.GetContactsRequest request) {
            return base.Channel.GetContactsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.VoipService.GetContactsResponse> GetContactsAsync(string authUserName, string authPassword) {
            GalleMex.VoipService.GetContactsRequest inValue = new GalleMex.VoipService.GetContactsRequest();
            inValue.Body = new GalleMex.VoipService.GetContactsRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            return ((GalleMex.VoipService.svcVoipSoap)(this)).GetContactsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.VoipService.GetVoipSettingsResponse GalleMex.VoipService.svcVoipSoap.GetVoipSettings(GalleMex.VoipService.GetVoipSettingsRequest request) {
            return base.Channel.GetVoipSettings(request);
        }
        
        public GalleMex.VoipService.NamedSettingsResult GetVoipSettings(string authUserName, string authPassword) {
            GalleMex.VoipService.GetVoipSettingsRequest inValue = new GalleMex.VoipService.GetVoipSettingsRequest();
            inValue.Body = new GalleMex.VoipService.GetVoipSettingsRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            GalleMex.VoipService.GetVoipSettingsResponse retVal = ((GalleMex.VoipService.svcVoipSoap)(this)).GetVoipSettings(inValue);
            return retVal.Body.GetVoipSettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.VoipService.GetVoipSettingsResponse> GalleMex.VoipService.svcVoipSoap.GetVoipSettingsAsync(GalleMex.VoipService.GetVoipSettingsRequest request) {
            return base.Channel.GetVoipSettingsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.VoipService.GetVoipSettingsResponse> GetVoipSettingsAsync(string authUserName, string authPassword) {
            GalleMex.VoipService.GetVoipSettingsRequest inValue = new GalleMex.VoipService.GetVoipSettingsRequest();
            inValue.Body = new GalleMex.VoipService.GetVoipSettingsRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            return ((GalleMex.VoipService.svcVoipSoap)(this)).GetVoipSettingsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.VoipService.SetAvailabilityResponse GalleMex.VoipService.svcVoipSoap.SetAvailability(GalleMex.VoipService.SetAvailabilityRequest request) {
            return base.Channel.SetAvailability(request);
        }
        
        public GalleMex.VoipService.GenericResult SetAvailability(string authUserName, string authPassword, string voipAccountGuid, bool available) {
            GalleMex.VoipService.SetAvailabilityRequest inValue = new GalleMex.VoipService.SetAvailabilityRequest();
            inValue.Body = new GalleMex.VoipService.SetAvailabilityRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.voipAccountGuid = voipAccountGuid;
            inValue.Body.available = available;
            GalleMex.VoipService.SetAvailabilityResponse retVal = ((GalleMex.VoipService.svcVoipSoap)(this)).SetAvailability(inValue);
            return retVal.Body.SetAvailabilityResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.VoipService.SetAvailabilityResponse> GalleMex.VoipService.svcVoipSoap.SetAvailabilityAsync(GalleMex.VoipService.SetAvailabilityRequest request) {
            return base.Channel.SetAvailabilityAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.VoipService.SetAvailabilityResponse> SetAvailabilityAsync(string authUserName, string authPassword, string voipAccountGuid, bool available) {
            GalleMex.VoipService.SetAvailabilityRequest inValue = new GalleMex.VoipService.SetAvailabilityRequest();
            inValue.Body = new GalleMex.VoipService.SetAvailabilityRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.voipAccountGuid = voipAccountGuid;
            inValue.Body.available = available;
            return ((GalleMex.VoipService.svcVoipSoap)(this)).SetAvailabilityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.VoipService.SetAFKStatusResponse GalleMex.VoipService.svcVoipSoap.SetAFKStatus(GalleMex.VoipService.SetAFKStatusRequest request) {
            return base.Channel.SetAFKStatus(request);
        }
        
        public GalleMex.VoipService.GenericResult SetAFKStatus(string authUserName, string authPassword, bool goAFK) {
            GalleMex.VoipService.SetAFKStatusRequest inValue = new GalleMex.VoipService.SetAFKStatusRequest();
            inValue.Body = new GalleMex.VoipService.SetAFKStatusRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.goAFK = goAFK;
            GalleMex.VoipService.SetAFKStatusResponse retVal = ((GalleMex.VoipService.svcVoipSoap)(this)).SetAFKStatus(inValue);
            return retVal.Body.SetAFKStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.VoipService.SetAFKStatusResponse> GalleMex.VoipService.svcVoipSoap.SetAFKStatusAsync(GalleMex.VoipService.SetAFKStatusRequest request) {
            return base.Channel.SetAFKStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.VoipService.SetAFKStatusResponse> SetAFKStatusAsync(string authUserName, string authPassword, bool goAFK) {
            GalleMex.VoipService.SetAFKStatusRequest inValue = new GalleMex.VoipService.SetAFKStatusRequest();
            inValue.Body = new GalleMex.VoipService.SetAFKStatusRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.goAFK = goAFK;
            return ((GalleMex.VoipService.svcVoipSoap)(this)).SetAFKStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.VoipService.GetLoginHandshakeResponse GalleMex.VoipService.svcVoipSoap.GetLoginHandshake(GalleMex.VoipService.GetLoginHandshakeRequest request) {
            return base.Channel.GetLoginHandshake(request);
        }
        
        public GalleMex.VoipService.LoginHandshakeResult GetLoginHandshake(string authUserName, string authPassword) {
            GalleMex.VoipService.GetLoginHandshakeRequest inValue = new GalleMex.VoipService.GetLoginHandshakeRequest();
            inValue.Body = new GalleMex.VoipService.GetLoginHandshakeRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            GalleMex.VoipService.GetLoginHandshakeResponse retVal = ((GalleMex.VoipService.svcVoipSoap)(this)).GetLoginHandshake(inValue);
            return retVal.Body.GetLoginHandshakeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.VoipService.GetLoginHandshakeResponse> GalleMex.VoipService.svcVoipSoap.GetLoginHandshakeAsync(GalleMex.VoipService.GetLoginHandshakeRequest request) {
            return base.Channel.GetLoginHandshakeAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.VoipService.GetLoginHandshakeResponse> GetLoginHandshakeAsync(string authUserName, string authPassword) {
            GalleMex.VoipService.GetLoginHandshakeRequest inValue = new GalleMex.VoipService.GetLoginHandshakeRequest();
            inValue.Body = new GalleMex.VoipService.GetLoginHandshakeRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            return ((GalleMex.VoipService.svcVoipSoap)(this)).GetLoginHandshakeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.VoipService.StoreCallRecordingResponse GalleMex.VoipService.svcVoipSoap.StoreCallRecording(GalleMex.VoipService.StoreCallRecordingRequest request) {
            return base.Channel.StoreCallRecording(request);
        }
        
        public GalleMex.VoipService.StoreCallRecordingResult StoreCallRecording(string authUserName, string authPassword, int callLogId, System.Nullable<int> callLogAttachmentId, string fileName, long startPosition, bool isLastPart, byte[] fileData) {
            GalleMex.VoipService.StoreCallRecordingRequest inValue = new GalleMex.VoipService.StoreCallRecordingRequest();
            inValue.Body = new GalleMex.VoipService.StoreCallRecordingRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.callLogId = callLogId;
            inValue.Body.callLogAttachmentId = callLogAttachmentId;
            inValue.Body.fileName = fileName;
            inValue.Body.startPosition = startPosition;
            inValue.Body.isLastPart = isLastPart;
            inValue.Body.fileData = fileData;
            GalleMex.VoipService.StoreCallRecordingResponse retVal = ((GalleMex.VoipService.svcVoipSoap)(this)).StoreCallRecording(inValue);
            return retVal.Body.StoreCallRecordingResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.VoipService.StoreCallRecordingResponse> GalleMex.VoipService.svcVoipSoap.StoreCallRecordingAsync(GalleMex.VoipService.StoreCallRecordingRequest request) {
            return base.Channel.StoreCallRecordingAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.VoipService.StoreCallRecordingResponse> StoreCallRecordingAsync(string authUserName, string authPassword, int callLogId, System.Nullable<int> callLogAttachmentId, string fileName, long startPosition, bool isLastPart, byte[] fileData) {
            GalleMex.VoipService.StoreCallRecordingRequest inValue = new GalleMex.VoipService.StoreCallRecordingRequest();
            inValue.Body = new GalleMex.VoipService.StoreCallRecordingRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.callLogId = callLogId;
            inValue.Body.callLogAttachmentId = callLogAttachmentId;
            inValue.Body.fileName = fileName;
            inValue.Body.startPosition = startPosition;
            inValue.Body.isLastPart = isLastPart;
            inValue.Body.fileData = fileData;
            return ((GalleMex.VoipService.svcVoipSoap)(this)).StoreCallRecordingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.VoipService.SearchUsersResponse GalleMex.VoipService.svcVoipSoap.SearchUsers(GalleMex.VoipService.SearchUsersRequest request) {
            return base.Channel.SearchUsers(request);
        }
        
        public GalleMex.VoipService.SearchUsersResult SearchUsers(string authUserName, string authPassword, string searchTerm, int maxResults) {
            GalleMex.VoipService.SearchUsersRequest inValue = new GalleMex.VoipService.SearchUsersRequest();
            inValue.Body = new GalleMex.VoipService.SearchUsersRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.searchTerm = searchTerm;
            inValue.Body.maxResults = maxResults;
            GalleMex.VoipService.SearchUsersResponse retVal = ((GalleMex.VoipService.svcVoipSoap)(this)).SearchUsers(inValue);
            return retVal.Body.SearchUsersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.VoipService.SearchUsersResponse> GalleMex.VoipService.svcVoipSoap.SearchUsersAsync(GalleMex.VoipService.SearchUsersRequest request) {
            return base.Channel.SearchUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.VoipService.SearchUsersResponse> SearchUsersAsync(string authUserName, string authPassword, string searchTerm, int maxResults) {
            GalleMex.VoipService.SearchUsersRequest inValue = new GalleMex.VoipService.SearchUsersRequest();
            inValue.Body = new GalleMex.VoipService.SearchUsersRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.searchTerm = searchTerm;
            inValue.Body.maxResults = maxResults;
            return ((GalleMex.VoipService.svcVoipSoap)(this)).SearchUsersAsync(inValue);
        }
    }
}
