namespace GalleMex.VoipService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class SetAvailabilityRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string voipAccountGuid;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool available;
        
        public SetAvailabilityRequestBody() {
        }
        
        public SetAvailabilityRequestBody(string authUserName, string authPassword, string voipAccountGuid, bool available) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.voipAccountGuid = voipAccountGuid;
            this.available = available;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class StoreCallRecordingRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int callLogId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.Nullable<int> callLogAttachmentId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string fileName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public long startPosition;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool isLastPart;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public byte[] fileData;
        
        public StoreCallRecordingRequestBody() {
        }
        
        public StoreCallRecordingRequestBody(string authUserName, string authPassword, int callLogId, System.Nullable<int> callLogAttachmentId, string fileName, long startPosition, bool isLastPart, byte[] fileData) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.callLogId = callLogId;
            this.callLogAttachmentId = callLogAttachmentId;
            this.fileName = fileName;
            this.startPosition = startPosition;
            this.isLastPart = isLastPart;
            this.fileData = fileData;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.evbedex.com/BridaNix/Services2/svcVoip.asmx")]
    public partial class SearchUsersRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string authPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string searchTerm;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int maxResults;
        
        public SearchUsersRequestBody() {
        }
        
        public SearchUsersRequestBody(string authUserName, string authPassword, string searchTerm, int maxResults) {
            this.authUserName = authUserName;
            this.authPassword = authPassword;
            this.searchTerm = searchTerm;
            this.maxResults = maxResults;
        }
    }
}
