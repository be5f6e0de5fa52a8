#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderHedListRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class OrderHedListRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BTCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTCustNumCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTCustNumNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustOnCreditHoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerBTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandContractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DepositBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocDepositBalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> NeedByDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenOrderField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OrderDateField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderHeldField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderNumField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PONumField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VoidOrderField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BTCustNum {
            get {
                return this.BTCustNumField;
            }
            set {
                if ((this.BTCustNumField.Equals(value) != true)) {
                    this.BTCustNumField = value;
                    this.RaisePropertyChanged("BTCustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCustNumCustID {
            get {
                return this.BTCustNumCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BTCustNumCustIDField, value) != true)) {
                    this.BTCustNumCustIDField = value;
                    this.RaisePropertyChanged("BTCustNumCustID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCustNumName {
            get {
                return this.BTCustNumNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BTCustNumNameField, value) != true)) {
                    this.BTCustNumNameField = value;
                    this.RaisePropertyChanged("BTCustNumName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCode {
            get {
                return this.CurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrencyCodeField, value) != true)) {
                    this.CurrencyCodeField = value;
                    this.RaisePropertyChanged("CurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.CustNumField;
            }
            set {
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustOnCreditHold {
            get {
                return this.CustOnCreditHoldField;
            }
            set {
                if ((this.CustOnCreditHoldField.Equals(value) != true)) {
                    this.CustOnCreditHoldField = value;
                    this.RaisePropertyChanged("CustOnCreditHold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerBTName {
            get {
                return this.CustomerBTNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerBTNameField, value) != true)) {
                    this.CustomerBTNameField = value;
                    this.RaisePropertyChanged("CustomerBTName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerCustID {
            get {
                return this.CustomerCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerCustIDField, value) != true)) {
                    this.CustomerCustIDField = value;
                    this.RaisePropertyChanged("CustomerCustID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerNameField, value) != true)) {
                    this.CustomerNameField = value;
                    this.RaisePropertyChanged("CustomerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandContract {
            get {
                return this.DemandContractField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandContractField, value) != true)) {
                    this.DemandContractField = value;
                    this.RaisePropertyChanged("DemandContract");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DepositBal {
            get {
                return this.DepositBalField;
            }
            set {
                if ((this.DepositBalField.Equals(value) != true)) {
                    this.DepositBalField = value;
                    this.RaisePropertyChanged("DepositBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDepositBal {
            get {
                return this.DocDepositBalField;
            }
            set {
                if ((this.DocDepositBalField.Equals(value) != true)) {
                    this.DocDepositBalField = value;
                    this.RaisePropertyChanged("DocDepositBal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> NeedByDate {
            get {
                return this.NeedByDateField;
            }
            set {
                if ((this.NeedByDateField.Equals(value) != true)) {
                    this.NeedByDateField = value;
                    this.RaisePropertyChanged("NeedByDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenOrder {
            get {
                return this.OpenOrderField;
            }
            set {
                if ((this.OpenOrderField.Equals(value) != true)) {
                    this.OpenOrderField = value;
                    this.RaisePropertyChanged("OpenOrder");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> OrderDate {
            get {
                return this.OrderDateField;
            }
            set {
                if ((this.OrderDateField.Equals(value) != true)) {
                    this.OrderDateField = value;
                    this.RaisePropertyChanged("OrderDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderHeld {
            get {
                return this.OrderHeldField;
            }
            set {
                if ((this.OrderHeldField.Equals(value) != true)) {
                    this.OrderHeldField = value;
                    this.RaisePropertyChanged("OrderHeld");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderNum {
            get {
                return this.OrderNumField;
            }
            set {
                if ((this.OrderNumField.Equals(value) != true)) {
                    this.OrderNumField = value;
                    this.RaisePropertyChanged("OrderNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PONum {
            get {
                return this.PONumField;
            }
            set {
                if ((object.ReferenceEquals(this.PONumField, value) != true)) {
                    this.PONumField = value;
                    this.RaisePropertyChanged("PONum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VoidOrder {
            get {
                return this.VoidOrderField;
            }
            set {
                if ((this.VoidOrderField.Equals(value) != true)) {
                    this.VoidOrderField = value;
                    this.RaisePropertyChanged("VoidOrder");
                }
            }
        }
    }
}

#pragma warning restore 1591
