namespace GalleMex.CallLogService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", ConfigurationName="CallLogService.svcCallLogsSoap")]
    public interface svcCallLogsSoap {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/CreateCallLog", ReplyAction="*")]
        GalleMex.CallLogService.CreateCallLogResponse CreateCallLog(GalleMex.CallLogService.CreateCallLogRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/CreateCallLog", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.CallLogService.CreateCallLogResponse> CreateCallLogAsync(GalleMex.CallLogService.CreateCallLogRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/CreateCallLog2", ReplyAction="*")]
        GalleMex.CallLogService.CreateCallLog2Response CreateCallLog2(GalleMex.CallLogService.CreateCallLog2Request request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/CreateCallLog2", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.CallLogService.CreateCallLog2Response> CreateCallLog2Async(GalleMex.CallLogService.CreateCallLog2Request request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/ModifyCallLog", ReplyAction="*")]
        GalleMex.CallLogService.ModifyCallLogResponse ModifyCallLog(GalleMex.CallLogService.ModifyCallLogRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/ModifyCallLog", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.CallLogService.ModifyCallLogResponse> ModifyCallLogAsync(GalleMex.CallLogService.ModifyCallLogRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/DeleteCallLog", ReplyAction="*")]
        GalleMex.CallLogService.DeleteCallLogResponse DeleteCallLog(GalleMex.CallLogService.DeleteCallLogRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/DeleteCallLog", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.CallLogService.DeleteCallLogResponse> DeleteCallLogAsync(GalleMex.CallLogService.DeleteCallLogRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/GetCallLog", ReplyAction="*")]
        GalleMex.CallLogService.GetCallLogResponse GetCallLog(GalleMex.CallLogService.GetCallLogRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/GetCallLog", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.CallLogService.GetCallLogResponse> GetCallLogAsync(GalleMex.CallLogService.GetCallLogRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/GetCallLogByUser", ReplyAction="*")]
        GalleMex.CallLogService.GetCallLogByUserResponse GetCallLogByUser(GalleMex.CallLogService.GetCallLogByUserRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/GetCallLogByUser", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.CallLogService.GetCallLogByUserResponse> GetCallLogByUserAsync(GalleMex.CallLogService.GetCallLogByUserRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/GetCallLogByGroup", ReplyAction="*")]
        GalleMex.CallLogService.GetCallLogByGroupResponse GetCallLogByGroup(GalleMex.CallLogService.GetCallLogByGroupRequest request);
        [System.ServiceModel.OperationContractAttribute(Action="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx/GetCallLogByGroup", ReplyAction="*")]
        System.Threading.Tasks.Task<GalleMex.CallLogService.GetCallLogByGroupResponse> GetCallLogByGroupAsync(GalleMex.CallLogService.GetCallLogByGroupRequest request);
    }
}
