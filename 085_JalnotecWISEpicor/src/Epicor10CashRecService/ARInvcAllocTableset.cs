namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ARInvcAllocTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public class ARInvcAllocTableset : Jalnotec.WIS.Broker.WebServices.Epicor10IceService.IceTableset {
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvcAllocTable ARInvcAllocField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvcAllocTable ARInvcAlloc {
            get {
                return this.ARInvcAllocField;
            }
            set {
                if ((object.ReferenceEquals(this.ARInvcAllocField, value) != true)) {
                    this.ARInvcAllocField = value;
                    this.RaisePropertyChanged("ARInvcAlloc");
                }
            }
        }
    }
}
