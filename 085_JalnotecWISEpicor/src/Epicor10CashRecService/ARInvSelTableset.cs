namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ARInvSelTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public class ARInvSelTableset : Jalnotec.WIS.Broker.WebServices.Epicor10IceService.IceTableset {
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvSelTable ARInvSelField;
        

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvSelTable ARInvSel {
            get {
                return this.ARInvSelField;
            }
            set {
                if ((object.ReferenceEquals(this.ARInvSelField, value) != true)) {
                    this.ARInvSelField = value;
                    this.RaisePropertyChanged("ARInvSel");
                }
            }
        }
    }
}
