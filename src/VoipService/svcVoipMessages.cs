namespace GalleMex.VoipService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class GenericResult {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ResultCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class NamedSettingsResult {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ResultCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public GalleMex.VoipService.VoipAccount[] Accounts;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class VoipAccount {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int UserID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public System.Collections.Generic.List<string> NamedSettings;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string PublicCountryCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int DepartmentID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string PublicExtension;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int GroupID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string PublicPhoneNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool IsAvailable;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public bool IsBusy;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string VoipAccountGuid;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class ContactItemListResult {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ResultCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public GalleMex.VoipService.ContactItem[] Contacts;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class ContactItem {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Name;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string PhoneNumber;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class LoginHandshakeResult {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ResultCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string HandshakeToken;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class StoreCallRecordingResult {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ResultCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int CallLogAttachmentId;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class SearchUsersResult {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ResultCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetContactsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetContacts", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.GetContactsRequestBody Body;
        
        public GetContactsRequest() {
        }
        
        public GetContactsRequest(GalleMex.VoipService.GetContactsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class GetContactsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        public GetContactsRequestBody() {
        }
        
        public GetContactsRequestBody(string authUserName, string authPassword) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetContactsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetContactsResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.GetContactsResponseBody Body;
        
        public GetContactsResponse() {
        }
        
        public GetContactsResponse(GalleMex.VoipService.GetContactsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class GetContactsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.VoipService.ContactItemListResult GetContactsResult;
        
        public GetContactsResponseBody() {
        }
        
        public GetContactsResponseBody(GalleMex.VoipService.ContactItemListResult GetContactsResult) {
            this.GetContactsResult = GetContactsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetVoipSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetVoipSettings", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.GetVoipSettingsRequestBody Body;
        
        public GetVoipSettingsRequest() {
        }
        
        public GetVoipSettingsRequest(GalleMex.VoipService.GetVoipSettingsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class GetVoipSettingsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        public GetVoipSettingsRequestBody() {
        }
        
        public GetVoipSettingsRequestBody(string authUserName, string authPassword) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetVoipSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetVoipSettingsResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.GetVoipSettingsResponseBody Body;
        
        public GetVoipSettingsResponse() {
        }
        
        public GetVoipSettingsResponse(GalleMex.VoipService.GetVoipSettingsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class GetVoipSettingsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.VoipService.NamedSettingsResult GetVoipSettingsResult;
        
        public GetVoipSettingsResponseBody() {
        }
        
        public GetVoipSettingsResponseBody(GalleMex.VoipService.NamedSettingsResult GetVoipSettingsResult) {
            this.GetVoipSettingsResult = GetVoipSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetAvailabilityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetAvailability", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.SetAvailabilityRequestBody Body;
        
        public SetAvailabilityRequest() {
        }
        
        public SetAvailabilityRequest(GalleMex.VoipService.SetAvailabilityRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetAvailabilityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetAvailabilityResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.SetAvailabilityResponseBody Body;
        
        public SetAvailabilityResponse() {
        }
        
        public SetAvailabilityResponse(GalleMex.VoipService.SetAvailabilityResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class SetAvailabilityResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.VoipService.GenericResult SetAvailabilityResult;
        
        public SetAvailabilityResponseBody() {
        }
        
        public SetAvailabilityResponseBody(GalleMex.VoipService.GenericResult SetAvailabilityResult) {
            this.SetAvailabilityResult = SetAvailabilityResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetAFKStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetAFKStatus", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.SetAFKStatusRequestBody Body;
        
        public SetAFKStatusRequest() {
        }
        
        public SetAFKStatusRequest(GalleMex.VoipService.SetAFKStatusRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class SetAFKStatusRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool goAFK;
        
        public SetAFKStatusRequestBody() {
        }
        
        public SetAFKStatusRequestBody(string authUserName, string authPassword, bool goAFK) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.goAFK = goAFK;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetAFKStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetAFKStatusResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.SetAFKStatusResponseBody Body;
        
        public SetAFKStatusResponse() {
        }
        
        public SetAFKStatusResponse(GalleMex.VoipService.SetAFKStatusResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class SetAFKStatusResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.VoipService.GenericResult SetAFKStatusResult;
        
        public SetAFKStatusResponseBody() {
        }
        
        public SetAFKStatusResponseBody(GalleMex.VoipService.GenericResult SetAFKStatusResult) {
            this.SetAFKStatusResult = SetAFKStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLoginHandshakeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLoginHandshake", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.GetLoginHandshakeRequestBody Body;
        
        public GetLoginHandshakeRequest() {
        }
        
        public GetLoginHandshakeRequest(GalleMex.VoipService.GetLoginHandshakeRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class GetLoginHandshakeRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        public GetLoginHandshakeRequestBody() {
        }
        
        public GetLoginHandshakeRequestBody(string authUserName, string authPassword) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLoginHandshakeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLoginHandshakeResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.GetLoginHandshakeResponseBody Body;
        
        public GetLoginHandshakeResponse() {
        }
        
        public GetLoginHandshakeResponse(GalleMex.VoipService.GetLoginHandshakeResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class GetLoginHandshakeResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.VoipService.LoginHandshakeResult GetLoginHandshakeResult;
        
        public GetLoginHandshakeResponseBody() {
        }
        
        public GetLoginHandshakeResponseBody(GalleMex.VoipService.LoginHandshakeResult GetLoginHandshakeResult) {
            this.GetLoginHandshakeResult = GetLoginHandshakeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StoreCallRecordingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StoreCallRecording", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.StoreCallRecordingRequestBody Body;
        
        public StoreCallRecordingRequest() {
        }
        
        public StoreCallRecordingRequest(GalleMex.VoipService.StoreCallRecordingRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StoreCallRecordingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StoreCallRecordingResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.StoreCallRecordingResponseBody Body;
        
        public StoreCallRecordingResponse() {
        }
        
        public StoreCallRecordingResponse(GalleMex.VoipService.StoreCallRecordingResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class StoreCallRecordingResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.VoipService.StoreCallRecordingResult StoreCallRecordingResult;
        
        public StoreCallRecordingResponseBody() {
        }
        
        public StoreCallRecordingResponseBody(GalleMex.VoipService.StoreCallRecordingResult StoreCallRecordingResult) {
            this.StoreCallRecordingResult = StoreCallRecordingResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchUsersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SearchUsers", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.SearchUsersRequestBody Body;
        
        public SearchUsersRequest() {
        }
        
        public SearchUsersRequest(GalleMex.VoipService.SearchUsersRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SearchUsersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SearchUsersResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", Order=0)]
        public GalleMex.VoipService.SearchUsersResponseBody Body;
        
        public SearchUsersResponse() {
        }
        
        public SearchUsersResponse(GalleMex.VoipService.SearchUsersResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class SearchUsersResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.VoipService.SearchUsersResult SearchUsersResult;
        
        public SearchUsersResponseBody() {
        }
        
        public SearchUsersResponseBody(GalleMex.VoipService.SearchUsersResult SearchUsersResult) {
            this.SearchUsersResult = SearchUsersResult;
        }
    }
}
