namespace GalleMex.CallLogService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class GenericResult {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ResultCode;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class CallLogIdResult {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ResultCode;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int CallLogId;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class CallLogInfoResult {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ResultCode;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public GalleMex.CallLogService.CallLogInfo CallLog;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class CallLogInfoResultArray {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ResultCode;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Message;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public GalleMex.CallLogService.CallLogInfo[] CallLogs;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class CallLogInfo {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int CallLogID;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string Subject;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string CallNumber;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool IncomingCall;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.DateTime DateStart;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateCallLogRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateCallLog", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.CreateCallLogRequestBody Body;
        
        public CreateCallLogRequest() {
        }
        
        public CreateCallLogRequest(GalleMex.CallLogService.CreateCallLogRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class CreateCallLogRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public GalleMex.CallLogService.ArrayOfString parameters;
        
        public CreateCallLogRequestBody() {
        }
        
        public CreateCallLogRequestBody(string authUserName, string authPassword, GalleMex.CallLogService.ArrayOfString parameters) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.parameters = parameters;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateCallLogResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateCallLogResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.CreateCallLogResponseBody Body;
        
        public CreateCallLogResponse() {
        }
        
        public CreateCallLogResponse(GalleMex.CallLogService.CreateCallLogResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class CreateCallLogResponseBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.CallLogService.GenericResult CreateCallLogResult;
        
        public CreateCallLogResponseBody() {
        }
        
        public CreateCallLogResponseBody(GalleMex.CallLogService.GenericResult CreateCallLogResult) {
            this.CreateCallLogResult = CreateCallLogResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateCallLog2Request {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateCallLog2", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.CreateCallLog2RequestBody Body;
        
        public CreateCallLog2Request() {
        }
        
        public CreateCallLog2Request(GalleMex.CallLogService.CreateCallLog2RequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class CreateCallLog2RequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public GalleMex.CallLogService.ArrayOfString parameters;
        
        public CreateCallLog2RequestBody() {
        }
        
        public CreateCallLog2RequestBody(string authUserName, string authPassword, GalleMex.CallLogService.ArrayOfString parameters) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.parameters = parameters;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateCallLog2Response {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateCallLog2Response", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.CreateCallLog2ResponseBody Body;
        
        public CreateCallLog2Response() {
        }
        
        public CreateCallLog2Response(GalleMex.CallLogService.CreateCallLog2ResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class CreateCallLog2ResponseBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.CallLogService.CallLogIdResult CreateCallLog2Result;
        
        public CreateCallLog2ResponseBody() {
        }
        
        public CreateCallLog2ResponseBody(GalleMex.CallLogService.CallLogIdResult CreateCallLog2Result) {
            this.CreateCallLog2Result = CreateCallLog2Result;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ModifyCallLogRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ModifyCallLog", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.ModifyCallLogRequestBody Body;
        
        public ModifyCallLogRequest() {
        }
        
        public ModifyCallLogRequest(GalleMex.CallLogService.ModifyCallLogRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ModifyCallLogResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ModifyCallLogResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.ModifyCallLogResponseBody Body;
        
        public ModifyCallLogResponse() {
        }
        
        public ModifyCallLogResponse(GalleMex.CallLogService.ModifyCallLogResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class ModifyCallLogResponseBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.CallLogService.GenericResult ModifyCallLogResult;
        
        public ModifyCallLogResponseBody() {
        }
        
        public ModifyCallLogResponseBody(GalleMex.CallLogService.GenericResult ModifyCallLogResult) {
            this.ModifyCallLogResult = ModifyCallLogResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeleteCallLogRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteCallLog", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.DeleteCallLogRequestBody Body;
        
        public DeleteCallLogRequest() {
        }
        
        public DeleteCallLogRequest(GalleMex.CallLogService.DeleteCallLogRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class DeleteCallLogRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int logID;
        
        public DeleteCallLogRequestBody() {
        }
        
        public DeleteCallLogRequestBody(string authUserName, string authPassword, int logID) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.logID = logID;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeleteCallLogResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteCallLogResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.DeleteCallLogResponseBody Body;
        
        public DeleteCallLogResponse() {
        }
        
        public DeleteCallLogResponse(GalleMex.CallLogService.DeleteCallLogResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class DeleteCallLogResponseBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.CallLogService.GenericResult DeleteCallLogResult;
        
        public DeleteCallLogResponseBody() {
        }
        
        public DeleteCallLogResponseBody(GalleMex.CallLogService.GenericResult DeleteCallLogResult) {
            this.DeleteCallLogResult = DeleteCallLogResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetCallLogRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCallLog", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.GetCallLogRequestBody Body;
        
        public GetCallLogRequest() {
        }
        
        public GetCallLogRequest(GalleMex.CallLogService.GetCallLogRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class GetCallLogRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int logID;
        
        public GetCallLogRequestBody() {
        }
        
        public GetCallLogRequestBody(string authUserName, string authPassword, int logID) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.logID = logID;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetCallLogResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCallLogResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.GetCallLogResponseBody Body;
        
        public GetCallLogResponse() {
        }
        
        public GetCallLogResponse(GalleMex.CallLogService.GetCallLogResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class GetCallLogResponseBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.CallLogService.CallLogInfoResult GetCallLogResult;
        
        public GetCallLogResponseBody() {
        }
        
        public GetCallLogResponseBody(GalleMex.CallLogService.CallLogInfoResult GetCallLogResult) {
            this.GetCallLogResult = GetCallLogResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetCallLogByUserRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCallLogByUser", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.GetCallLogByUserRequestBody Body;
        
        public GetCallLogByUserRequest() {
        }
        
        public GetCallLogByUserRequest(GalleMex.CallLogService.GetCallLogByUserRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetCallLogByUserResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCallLogByUserResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.GetCallLogByUserResponseBody Body;
        
        public GetCallLogByUserResponse() {
        }
        
        public GetCallLogByUserResponse(GalleMex.CallLogService.GetCallLogByUserResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class GetCallLogByUserResponseBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.CallLogService.CallLogInfoResultArray GetCallLogByUserResult;
        
        public GetCallLogByUserResponseBody() {
        }
        
        public GetCallLogByUserResponseBody(GalleMex.CallLogService.CallLogInfoResultArray GetCallLogByUserResult) {
            this.GetCallLogByUserResult = GetCallLogByUserResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetCallLogByGroupRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCallLogByGroup", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.GetCallLogByGroupRequestBody Body;
        
        public GetCallLogByGroupRequest() {
        }
        
        public GetCallLogByGroupRequest(GalleMex.CallLogService.GetCallLogByGroupRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetCallLogByGroupResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCallLogByGroupResponse", Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx", Order=0)]
        public GalleMex.CallLogService.GetCallLogByGroupResponseBody Body;
        
        public GetCallLogByGroupResponse() {
        }
        
        public GetCallLogByGroupResponse(GalleMex.CallLogService.GetCallLogByGroupResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class GetCallLogByGroupResponseBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GalleMex.CallLogService.CallLogInfoResultArray GetCallLogByGroupResult;
        
        public GetCallLogByGroupResponseBody() {
        }
        
        public GetCallLogByGroupResponseBody(GalleMex.CallLogService.CallLogInfoResultArray GetCallLogByGroupResult) {
            this.GetCallLogByGroupResult = GetCallLogByGroupResult;
        }
    }
}
