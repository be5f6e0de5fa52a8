namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PECustWhldHistRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public partial class PECustWhldHistRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CollectionAgentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GoodContributorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotFoundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RecordSeqField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WithholdingAgentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.BitFlagField;
            }
            set {
                if ((this.BitFlagField.Equals(value) != true)) {
                    this.BitFlagField = value;
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CollectionAgent {
            get {
                return this.CollectionAgentField;
            }
            set {
                if ((this.CollectionAgentField.Equals(value) != true)) {
                    this.CollectionAgentField = value;
                    this.RaisePropertyChanged("CollectionAgent");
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
        public System.Nullable<System.DateTime> CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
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
        public bool GoodContributor {
            get {
                return this.GoodContributorField;
            }
            set {
                if ((this.GoodContributorField.Equals(value) != true)) {
                    this.GoodContributorField = value;
                    this.RaisePropertyChanged("GoodContributor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoAddress {
            get {
                return this.NoAddressField;
            }
            set {
                if ((this.NoAddressField.Equals(value) != true)) {
                    this.NoAddressField = value;
                    this.RaisePropertyChanged("NoAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotFound {
            get {
                return this.NotFoundField;
            }
            set {
                if ((this.NotFoundField.Equals(value) != true)) {
                    this.NotFoundField = value;
                    this.RaisePropertyChanged("NotFound");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RecordSeq {
            get {
                return this.RecordSeqField;
            }
            set {
                if ((this.RecordSeqField.Equals(value) != true)) {
                    this.RecordSeqField = value;
                    this.RaisePropertyChanged("RecordSeq");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((object.ReferenceEquals(this.UserIDField, value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WithholdingAgent {
            get {
                return this.WithholdingAgentField;
            }
            set {
                if ((this.WithholdingAgentField.Equals(value) != true)) {
                    this.WithholdingAgentField = value;
                    this.RaisePropertyChanged("WithholdingAgent");
                }
            }
        }
    }
}
