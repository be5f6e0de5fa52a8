namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderRepCommRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public partial class OrderRepCommRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CommAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CommLinesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CommSaleAmtField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderNumField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SalesRepCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SeqField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CommAmt {
            get {
                return this.CommAmtField;
            }
            set {
                if ((this.CommAmtField.Equals(value) != true)) {
                    this.CommAmtField = value;
                    this.RaisePropertyChanged("CommAmt");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CommLines {
            get {
                return this.CommLinesField;
            }
            set {
                if ((this.CommLinesField.Equals(value) != true)) {
                    this.CommLinesField = value;
                    this.RaisePropertyChanged("CommLines");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CommSaleAmt {
            get {
                return this.CommSaleAmtField;
            }
            set {
                if ((this.CommSaleAmtField.Equals(value) != true)) {
                    this.CommSaleAmtField = value;
                    this.RaisePropertyChanged("CommSaleAmt");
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesRepCode {
            get {
                return this.SalesRepCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesRepCodeField, value) != true)) {
                    this.SalesRepCodeField = value;
                    this.RaisePropertyChanged("SalesRepCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Seq {
            get {
                return this.SeqField;
            }
            set {
                if ((object.ReferenceEquals(this.SeqField, value) != true)) {
                    this.SeqField = value;
                    this.RaisePropertyChanged("Seq");
                }
            }
        }
    }
}
