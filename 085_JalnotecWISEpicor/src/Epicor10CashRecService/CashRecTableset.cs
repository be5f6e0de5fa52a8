namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CashRecTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public class CashRecTableset : Jalnotec.WIS.Broker.WebServices.Epicor10IceService.IceTableset {
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.BankTranTable BankTranField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.BankTranTGLCTable BankTranTGLCField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.BankTranTaxDtlTable BankTranTaxDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.CDTaxDtlTable CDTaxDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.CashDtlTable CashDtlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.CashHeadTable CashHeadField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.CashHeadAttchTable CashHeadAttchField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.CashHeadTGLCTable CashHeadTGLCField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.DebNoteTable DebNoteField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.LegalNumGenOptsTable LegalNumGenOptsField;

        [System.Runtime.Serialization.OptionalField()]
        private Jalnotec.WIS.Epicor.Epicor10CashRecService.TaxDtlTable TaxDtlField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.BankTranTable BankTran {
            get {
                return this.BankTranField;
            }
            set {
                if ((object.ReferenceEquals(this.BankTranField, value) != true)) {
                    this.BankTranField = value;
                    this.RaisePropertyChanged("BankTran");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.BankTranTGLCTable BankTranTGLC {
            get {
                return this.BankTranTGLCField;
            }
            set {
                if ((object.ReferenceEquals(this.BankTranTGLCField, value) != true)) {
                    this.BankTranTGLCField = value;
                    this.RaisePropertyChanged("BankTranTGLC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.BankTranTaxDtlTable BankTranTaxDtl {
            get {
                return this.BankTranTaxDtlField;
            }
            set {
                if ((object.ReferenceEquals(this.BankTranTaxDtlField, value) != true)) {
                    this.BankTranTaxDtlField = value;
                    this.RaisePropertyChanged("BankTranTaxDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CDTaxDtlTable CDTaxDtl {
            get {
                return this.CDTaxDtlField;
            }
            set {
                if ((object.ReferenceEquals(this.CDTaxDtlField, value) != true)) {
                    this.CDTaxDtlField = value;
                    this.RaisePropertyChanged("CDTaxDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashDtlTable CashDtl {
            get {
                return this.CashDtlField;
            }
            set {
                if ((object.ReferenceEquals(this.CashDtlField, value) != true)) {
                    this.CashDtlField = value;
                    this.RaisePropertyChanged("CashDtl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashHeadTable CashHead {
            get {
                return this.CashHeadField;
            }
            set {
                if ((object.ReferenceEquals(this.CashHeadField, value) != true)) {
                    this.CashHeadField = value;
                    this.RaisePropertyChanged("CashHead");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashHeadAttchTable CashHeadAttch {
            get {
                return this.CashHeadAttchField;
            }
            set {
                if ((object.ReferenceEquals(this.CashHeadAttchField, value) != true)) {
                    this.CashHeadAttchField = value;
                    this.RaisePropertyChanged("CashHeadAttch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashHeadTGLCTable CashHeadTGLC {
            get {
                return this.CashHeadTGLCField;
            }
            set {
                if ((object.ReferenceEquals(this.CashHeadTGLCField, value) != true)) {
                    this.CashHeadTGLCField = value;
                    this.RaisePropertyChanged("CashHeadTGLC");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.DebNoteTable DebNote {
            get {
                return this.DebNoteField;
            }
            set {
                if ((object.ReferenceEquals(this.DebNoteField, value) != true)) {
                    this.DebNoteField = value;
                    this.RaisePropertyChanged("DebNote");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.LegalNumGenOptsTable LegalNumGenOpts {
            get {
                return this.LegalNumGenOptsField;
            }
            set {
                if ((object.ReferenceEquals(this.LegalNumGenOptsField, value) != true)) {
                    this.LegalNumGenOptsField = value;
                    this.RaisePropertyChanged("LegalNumGenOpts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.TaxDtlTable TaxDtl {
            get {
                return this.TaxDtlField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxDtlField, value) != true)) {
                    this.TaxDtlField = value;
                    this.RaisePropertyChanged("TaxDtl");
                }
            }
        }
    }
}
