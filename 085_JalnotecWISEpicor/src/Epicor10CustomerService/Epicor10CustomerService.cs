#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerFSPriceListRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustomerFSPriceListRow : Jalnotec.WIS.Epicor.Epicor10CustomerService.IceRow {
        
        [System.Runtime.Serialization.OptionalField()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ListCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PriceListEndDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PriceListListDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PriceListStartDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int SeqNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long SysRevIDField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ListCode {
            get {
                return this.ListCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ListCodeField, value) != true)) {
                    this.ListCodeField = value;
                    this.RaisePropertyChanged("ListCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PriceListEndDate {
            get {
                return this.PriceListEndDateField;
            }
            set {
                if ((this.PriceListEndDateField.Equals(value) != true)) {
                    this.PriceListEndDateField = value;
                    this.RaisePropertyChanged("PriceListEndDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriceListListDescription {
            get {
                return this.PriceListListDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PriceListListDescriptionField, value) != true)) {
                    this.PriceListListDescriptionField = value;
                    this.RaisePropertyChanged("PriceListListDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PriceListStartDate {
            get {
                return this.PriceListStartDateField;
            }
            set {
                if ((this.PriceListStartDateField.Equals(value) != true)) {
                    this.PriceListStartDateField = value;
                    this.RaisePropertyChanged("PriceListStartDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SeqNum {
            get {
                return this.SeqNumField;
            }
            set {
                if ((this.SeqNumField.Equals(value) != true)) {
                    this.SeqNumField = value;
                    this.RaisePropertyChanged("SeqNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToNum {
            get {
                return this.ShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToNumField, value) != true)) {
                    this.ShipToNumField = value;
                    this.RaisePropertyChanged("ShipToNum");
                }
            }
        }
        
        /// <remarks/>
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerPriceLstRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustomerPriceLstRow : Jalnotec.WIS.Epicor.Epicor10CustomerService.IceRow {
        
        [System.Runtime.Serialization.OptionalField()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ListCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PriceListEndDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PriceListListDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> PriceListStartDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int SeqNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long SysRevIDField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ListCode {
            get {
                return this.ListCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ListCodeField, value) != true)) {
                    this.ListCodeField = value;
                    this.RaisePropertyChanged("ListCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PriceListEndDate {
            get {
                return this.PriceListEndDateField;
            }
            set {
                if ((this.PriceListEndDateField.Equals(value) != true)) {
                    this.PriceListEndDateField = value;
                    this.RaisePropertyChanged("PriceListEndDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriceListListDescription {
            get {
                return this.PriceListListDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PriceListListDescriptionField, value) != true)) {
                    this.PriceListListDescriptionField = value;
                    this.RaisePropertyChanged("PriceListListDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PriceListStartDate {
            get {
                return this.PriceListStartDateField;
            }
            set {
                if ((this.PriceListStartDateField.Equals(value) != true)) {
                    this.PriceListStartDateField = value;
                    this.RaisePropertyChanged("PriceListStartDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SeqNum {
            get {
                return this.SeqNumField;
            }
            set {
                if ((this.SeqNumField.Equals(value) != true)) {
                    this.SeqNumField = value;
                    this.RaisePropertyChanged("SeqNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToNum {
            get {
                return this.ShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToNumField, value) != true)) {
                    this.ShipToNumField = value;
                    this.RaisePropertyChanged("ShipToNum");
                }
            }
        }
        
        /// <remarks/>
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
    }
}

#pragma warning restore 1591
