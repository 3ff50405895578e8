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
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.smartertools.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class ModifyCallLogRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int logID;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ArrayOfString parameters;
        
        public ModifyCallLogRequestBody() {
        }
        
        public ModifyCallLogRequestBody(string authUserName, string authPassword, int logID, ArrayOfString parameters) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.logID = logID;
            this.parameters = parameters;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.smartertools.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class GetCallLogByUserRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int userID;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime dateCreatedStart;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.DateTime dateCreatedEnd;
        
        public GetCallLogByUserRequestBody() {
        }
        
        public GetCallLogByUserRequestBody(string authUserName, string authPassword, int userID, System.DateTime dateCreatedStart, System.DateTime dateCreatedEnd) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.userID = userID;
            this.dateCreatedStart = dateCreatedStart;
            this.dateCreatedEnd = dateCreatedEnd;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.smartertools.com/BridaNix/Services2/svcCallLogs.asmx")]
    public class GetCallLogByGroupRequestBody {
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int groupID;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime dateCreatedStart;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.DateTime dateCreatedEnd;
        
        public GetCallLogByGroupRequestBody() {
        }
        
        public GetCallLogByGroupRequestBody(string authUserName, string authPassword, int groupID, System.DateTime dateCreatedStart, System.DateTime dateCreatedEnd) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.groupID = groupID;
            this.dateCreatedStart = dateCreatedStart;
            this.dateCreatedEnd = dateCreatedEnd;
        }
    }
}
