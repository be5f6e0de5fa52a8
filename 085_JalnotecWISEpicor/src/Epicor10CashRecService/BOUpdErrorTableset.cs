namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BOUpdErrorTableset", Namespace="http://schemas.datacontract.org/2004/07/Ice")]
    [System.SerializableAttribute()]
    public class BOUpdErrorTableset : Jalnotec.WIS.Broker.WebServices.Epicor10IceService.IceTableset {
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.BOUpdErrorTable BOUpdErrorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.BOUpdErrorTable BOUpdError {
            get {
                return this.BOUpdErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.BOUpdErrorField, value) != true)) {
                    this.BOUpdErrorField = value;
                    this.RaisePropertyChanged("BOUpdError");
                }
            }
        }
    }
}
