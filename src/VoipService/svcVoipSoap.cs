namespace GalleMex.VoipService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx", ConfigurationName="VoipService.svcVoipSoap")]
    public interface svcVoipSoap {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/GetContacts", ReplyAction="*")]
        GalleMex.VoipService.GetContactsResponse GetContacts(GalleMex.VoipService.GetContactsRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/GetContacts", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.VoipService.GetContactsResponse> GetContactsAsync(GalleMex.VoipService.GetContactsRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/GetVoipSettings", ReplyAction="*")]
        GalleMex.VoipService.GetVoipSettingsResponse GetVoipSettings(GalleMex.VoipService.GetVoipSettingsRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/GetVoipSettings", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.VoipService.GetVoipSettingsResponse> GetVoipSettingsAsync(GalleMex.VoipService.GetVoipSettingsRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/SetAvailability", ReplyAction="*")]
        GalleMex.VoipService.SetAvailabilityResponse SetAvailability(GalleMex.VoipService.SetAvailabilityRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/SetAvailability", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.VoipService.SetAvailabilityResponse> SetAvailabilityAsync(GalleMex.VoipService.SetAvailabilityRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/SetAFKStatus", ReplyAction="*")]
        GalleMex.VoipService.SetAFKStatusResponse SetAFKStatus(GalleMex.VoipService.SetAFKStatusRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/SetAFKStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.VoipService.SetAFKStatusResponse> SetAFKStatusAsync(GalleMex.VoipService.SetAFKStatusRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/GetLoginHandshake", ReplyAction="*")]
        GalleMex.VoipService.GetLoginHandshakeResponse GetLoginHandshake(GalleMex.VoipService.GetLoginHandshakeRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/GetLoginHandshake", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.VoipService.GetLoginHandshakeResponse> GetLoginHandshakeAsync(GalleMex.VoipService.GetLoginHandshakeRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/StoreCallRecording", ReplyAction="*")]
        GalleMex.VoipService.StoreCallRecordingResponse StoreCallRecording(GalleMex.VoipService.StoreCallRecordingRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/StoreCallRecording", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.VoipService.StoreCallRecordingResponse> StoreCallRecordingAsync(GalleMex.VoipService.StoreCallRecordingRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/SearchUsers", ReplyAction="*")]
        GalleMex.VoipService.SearchUsersResponse SearchUsers(GalleMex.VoipService.SearchUsersRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx/SearchUsers", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.VoipService.SearchUsersResponse> SearchUsersAsync(GalleMex.VoipService.SearchUsersRequest request);
    }
}
