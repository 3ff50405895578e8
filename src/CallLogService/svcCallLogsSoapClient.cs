namespace GalleMex.CallLogService {
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class svcCallLogsSoapClient : System.ServiceModel.ClientBase<GalleMex.CallLogService.svcCallLogsSoap>, GalleMex.CallLogService.svcCallLogsSoap {
        
        public svcCallLogsSoapClient() {
        }
        
        public svcCallLogsSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public svcCallLogsSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public svcCallLogsSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public svcCallLogsSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.CallLogService.CreateCallLogResponse GalleMex.CallLogService.svcCallLogsSoap.CreateCallLog(GalleMex.CallLogService.CreateCallLogRequest request) {
            return base.Channel.CreateCallLog(request);
        }
        
        public GalleMex.CallLogService.GenericResult CreateCallLog(string authUserName, string authPassword, GalleMex.CallLogService.ArrayOfString parameters) {
            GalleMex.CallLogService.CreateCallLogRequest inValue = new GalleMex.CallLogService.CreateCallLogRequest();
            inValue.Body = new GalleMex.CallLogService.CreateCallLogRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.parameters = parameters;
            GalleMex.CallLogService.CreateCallLogResponse retVal = ((GalleMex.CallLogService.svcCallLogsSoap)(this)).CreateCallLog(inValue);
            return retVal.Body.CreateCallLogResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.CallLogService.CreateCallLogResponse> GalleMex.CallLogService.svcCallLogsSoap.CreateCallLogAsync(GalleMex.CallLogService.CreateCallLogRequest request) {
            return base.Channel.CreateCallLogAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.CallLogService.CreateCallLogResponse> CreateCallLogAsync(string authUserName, string authPassword, GalleMex.CallLogService.ArrayOfString parameters) {
            GalleMex.CallLogService.CreateCallLogRequest inValue = new GalleMex.CallLogService.CreateCallLogRequest();
            inValue.Body = new GalleMex.CallLogService.CreateCallLogRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.parameters = parameters;
            return ((GalleMex.CallLogService.svcCallLogsSoap)(this)).CreateCallLogAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.CallLogService.CreateCallLog2Response GalleMex.CallLogService.svcCallLogsSoap.CreateCallLog2(GalleMex.CallLogService.CreateCallLog2Request request) {
            return base.Channel.CreateCallLog2(request);
        }
        
        public GalleMex.CallLogService.CallLogIdResult CreateCallLog2(string authUserName, string authPassword, GalleMex.CallLogService.ArrayOfString parameters) {
            GalleMex.CallLogService.CreateCallLog2Request inValue = new GalleMex.CallLogService.CreateCallLog2Request();
            inValue.Body = new GalleMex.CallLogService.CreateCallLog2RequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.parameters = parameters;
            GalleMex.CallLogService.CreateCallLog2Response retVal = ((GalleMex.CallLogService.svcCallLogsSoap)(this)).CreateCallLog2(inValue);
            return retVal.Body.CreateCallLog2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.CallLogService.CreateCallLog2Response> GalleMex.CallLogService.svcCallLogsSoap.CreateCallLog2Async(GalleMex.CallLogService.CreateCallLog2Request request) {
            return base.Channel.CreateCallLog2Async(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.CallLogService.CreateCallLog2Response> CreateCallLog2Async(string authUserName, string authPassword, GalleMex.CallLogService.ArrayOfString parameters) {
            GalleMex.CallLogService.CreateCallLog2Request inValue = new GalleMex.CallLogService.CreateCallLog2Request();
            inValue.Body = new GalleMex.CallLogService.CreateCallLog2RequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.parameters = parameters;
            return ((GalleMex.CallLogService.svcCallLogsSoap)(this)).CreateCallLog2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.CallLogService.ModifyCallLogResponse GalleMex.CallLogService.svcCallLogsSoap.ModifyCallLog(GalleMex.CallLogService.ModifyCallLogRequest request) {
            return base.Channel.ModifyCallLog(request);
        }
        
        public GalleMex.CallLogService.GenericResult ModifyCallLog(string authUserName, string authPassword, int logID, GalleMex.CallLogService.ArrayOfString parameters) {
            GalleMex.CallLogService.ModifyCallLogRequest inValue = new GalleMex.CallLogService.ModifyCallLogRequest();
            inValue.Body = new GalleMex.CallLogService.ModifyCallLogRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.logID = logID;
            inValue.Body.parameters = parameters;
            GalleMex.CallLogService.ModifyCallLogResponse retVal = ((GalleMex.CallLogService.svcCallLogsSoap)(this)).ModifyCallLog(inValue);
            return retVal.Body.ModifyCallLogResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.CallLogService.ModifyCallLogResponse> GalleMex.CallLogService.svcCallLogsSoap.ModifyCallLogAsync(GalleMex.CallLogService.ModifyCallLogRequest request) {
            return base.Channel.ModifyCallLogAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.CallLogService.ModifyCallLogResponse> ModifyCallLogAsync(string authUserName, string authPassword, int logID, GalleMex.CallLogService.ArrayOfString parameters) {
            GalleMex.CallLogService.ModifyCallLogRequest inValue = new GalleMex.CallLogService.ModifyCallLogRequest();
            inValue.Body = new GalleMex.CallLogService.ModifyCallLogRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.logID = logID;
            inValue.Body.parameters = parameters;
            return ((GalleMex.CallLogService.svcCallLogsSoap)(this)).ModifyCallLogAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.CallLogService.DeleteCallLogResponse GalleMex.CallLogService.svcCallLogsSoap.DeleteCallLog(GalleMex.CallLogService.DeleteCallLogRequest request) {
            return base.Channel.DeleteCallLog(request);
        }
        
        public GalleMex.CallLogService.GenericResult DeleteCallLog(string authUserName, string authPassword, int logID) {
            GalleMex.CallLogService.DeleteCallLogRequest inValue = new GalleMex.CallLogService.DeleteCallLogRequest();
            inValue.Body = new GalleMex.CallLogService.DeleteCallLogRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.logID = logID;
            GalleMex.CallLogService.DeleteCallLogResponse retVal = ((GalleMex.CallLogService.svcCallLogsSoap)(this)).DeleteCallLog(inValue);
            return retVal.Body.DeleteCallLogResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.CallLogService.DeleteCallLogResponse> GalleMex.CallLogService.svcCallLogsSoap.DeleteCallLogAsync(GalleMex.CallLogService.DeleteCallLogRequest request) {
            return base.Channel.DeleteCallLogAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.CallLogService.DeleteCallLogResponse> DeleteCallLogAsync(string authUserName, string authPassword, int logID) {
            GalleMex.CallLogService.DeleteCallLogRequest inValue = new GalleMex.CallLogService.DeleteCallLogRequest();
            inValue.Body = new GalleMex.CallLogService.DeleteCallLogRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.logID = logID;
            return ((GalleMex.CallLogService.svcCallLogsSoap)(this)).DeleteCallLogAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.CallLogService.GetCallLogResponse GalleMex.CallLogService.svcCallLogsSoap.GetCallLog(GalleMex.CallLogService.GetCallLogRequest request) {
            return base.Channel.GetCallLog(request);
        }
        
        public GalleMex.CallLogService.CallLogInfoResult GetCallLog(string authUserName, string authPassword, int logID) {
            GalleMex.CallLogService.GetCallLogRequest inValue = new GalleMex.CallLogService.GetCallLogRequest();
            inValue.Body = new GalleMex.CallLogService.GetCallLogRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.logID = logID;
            GalleMex.CallLogService.GetCallLogResponse retVal = ((GalleMex.CallLogService.svcCallLogsSoap)(this)).GetCallLog(inValue);
            return retVal.Body.GetCallLogResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.CallLogService.GetCallLogResponse> GalleMex.CallLogService.svcCallLogsSoap.GetCallLogAsync(GalleMex.CallLogService.GetCallLogRequest request) {
            return base.Channel.GetCallLogAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.CallLogService.GetCallLogResponse> GetCallLogAsync(string authUserName, string authPassword, int logID) {
            GalleMex.CallLogService.GetCallLogRequest inValue = new GalleMex.CallLogService.GetCallLogRequest();
            inValue.Body = new GalleMex.CallLogService.GetCallLogRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.logID = logID;
            return ((GalleMex.CallLogService.svcCallLogsSoap)(this)).GetCallLogAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.CallLogService.GetCallLogByUserResponse GalleMex.CallLogService.svcCallLogsSoap.GetCallLogByUser(GalleMex.CallLogService.GetCallLogByUserRequest request) {
            return base.Channel.GetCallLogByUser(request);
        }
        
        public GalleMex.CallLogService.CallLogInfoResultArray GetCallLogByUser(string authUserName, string authPassword, int userID, System.DateTime dateCreatedStart, System.DateTime dateCreatedEnd) {
            GalleMex.CallLogService.GetCallLogByUserRequest inValue = new GalleMex.CallLogService.GetCallLogByUserRequest();
            inValue.Body = new GalleMex.CallLogService.GetCallLogByUserRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.userID = userID;
            inValue.Body.dateCreatedStart = dateCreatedStart;
            inValue.Body.dateCreatedEnd = dateCreatedEnd;
            GalleMex.CallLogService.GetCallLogByUserResponse retVal = ((GalleMex.CallLogService.svcCallLogsSoap)(this)).GetCallLogByUser(inValue);
            return retVal.Body.GetCallLogByUserResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.CallLogService.GetCallLogByUserResponse> GalleMex.CallLogService.svcCallLogsSoap.GetCallLogByUserAsync(GalleMex.CallLogService.GetCallLogByUserRequest request) {
            return base.Channel.GetCallLogByUserAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.CallLogService.GetCallLogByUserResponse> GetCallLogByUserAsync(string authUserName, string authPassword, int userID, System.DateTime dateCreatedStart, System.DateTime dateCreatedEnd) {
            GalleMex.CallLogService.GetCallLogByUserRequest inValue = new GalleMex.CallLogService.GetCallLogByUserRequest();
            inValue.Body = new GalleMex.CallLogService.GetCallLogByUserRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.userID = userID;
            inValue.Body.dateCreatedStart = dateCreatedStart;
            inValue.Body.dateCreatedEnd = dateCreatedEnd;
            return ((GalleMex.CallLogService.svcCallLogsSoap)(this)).GetCallLogByUserAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GalleMex.CallLogService.GetCallLogByGroupResponse GalleMex.CallLogService.svcCallLogsSoap.GetCallLogByGroup(GalleMex.CallLogService.GetCallLogByGroupRequest request) {
            return base.Channel.GetCallLogByGroup(request);
        }
        
        public GalleMex.CallLogService.CallLogInfoResultArray GetCallLogByGroup(string authUserName, string authPassword, int groupID, System.DateTime dateCreatedStart, System.DateTime dateCreatedEnd) {
            GalleMex.CallLogService.GetCallLogByGroupRequest inValue = new GalleMex.CallLogService.GetCallLogByGroupRequest();
            inValue.Body = new GalleMex.CallLogService.GetCallLogByGroupRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.groupID = groupID;
            inValue.Body.dateCreatedStart = dateCreatedStart;
            inValue.Body.dateCreatedEnd = dateCreatedEnd;
            GalleMex.CallLogService.GetCallLogByGroupResponse retVal = ((GalleMex.CallLogService.svcCallLogsSoap)(this)).GetCallLogByGroup(inValue);
            return retVal.Body.GetCallLogByGroupResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GalleMex.CallLogService.GetCallLogByGroupResponse> GalleMex.CallLogService.svcCallLogsSoap.GetCallLogByGroupAsync(GalleMex.CallLogService.GetCallLogByGroupRequest request) {
            return base.Channel.GetCallLogByGroupAsync(request);
        }
        
        public System.Threading.Tasks.Task<GalleMex.CallLogService.GetCallLogByGroupResponse> GetCallLogByGroupAsync(string authUserName, string authPassword, int groupID, System.DateTime dateCreatedStart, System.DateTime dateCreatedEnd) {
            GalleMex.CallLogService.GetCallLogByGroupRequest inValue = new GalleMex.CallLogService.GetCallLogByGroupRequest();
            inValue.Body = new GalleMex.CallLogService.GetCallLogByGroupRequestBody();
            inValue.Body.authUserName = authUserName;
            inValue.Body.authPassword = authPassword;
            inValue.Body.groupID = groupID;
            inValue.Body.dateCreatedStart = dateCreatedStart;
            inValue.Body.dateCreatedEnd = dateCreatedEnd;
            return ((GalleMex.CallLogService.svcCallLogsSoap)(this)).GetCallLogByGroupAsync(inValue);
        }
    }
}
