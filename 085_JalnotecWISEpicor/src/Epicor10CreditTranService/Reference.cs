namespace Jalnotec.WIS.Epicor.Epicor10CreditTranService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreditTranRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CreditTranRow : Jalnotec.WIS.Epicor.Epicor10CreditTranService.IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AVSAddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AVSZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuthCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuthEntityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AuthUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSCMatchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CVNCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CVNMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardMemberNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardStoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardmemberReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreatedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocFreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocTranTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExpMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ExpYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HeadNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InvoiceNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PNRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PTOrderNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PrcConNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferencePNRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferrerCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponseMsgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1FreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1TaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1TranTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2FreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2TaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2TranTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3FreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3TaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3TranTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ShpConNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TranDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TranNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TranSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TranTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TranTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TranTypeDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AVSAddr {
            get {
                return this.AVSAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.AVSAddrField, value) != true)) {
                    this.AVSAddrField = value;
                    this.RaisePropertyChanged("AVSAddr");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AVSZip {
            get {
                return this.AVSZipField;
            }
            set {
                if ((object.ReferenceEquals(this.AVSZipField, value) != true)) {
                    this.AVSZipField = value;
                    this.RaisePropertyChanged("AVSZip");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                if ((this.AmountField.Equals(value) != true)) {
                    this.AmountField = value;
                    this.RaisePropertyChanged("Amount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthCode {
            get {
                return this.AuthCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthCodeField, value) != true)) {
                    this.AuthCodeField = value;
                    this.RaisePropertyChanged("AuthCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthEntity {
            get {
                return this.AuthEntityField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthEntityField, value) != true)) {
                    this.AuthEntityField = value;
                    this.RaisePropertyChanged("AuthEntity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AuthUsed {
            get {
                return this.AuthUsedField;
            }
            set {
                if ((this.AuthUsedField.Equals(value) != true)) {
                    this.AuthUsedField = value;
                    this.RaisePropertyChanged("AuthUsed");
                }
            }
        }
        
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
        public string CSCMatch {
            get {
                return this.CSCMatchField;
            }
            set {
                if ((object.ReferenceEquals(this.CSCMatchField, value) != true)) {
                    this.CSCMatchField = value;
                    this.RaisePropertyChanged("CSCMatch");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CVNCode {
            get {
                return this.CVNCodeField;
            }
            set {
                if ((this.CVNCodeField.Equals(value) != true)) {
                    this.CVNCodeField = value;
                    this.RaisePropertyChanged("CVNCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CVNMessage {
            get {
                return this.CVNMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.CVNMessageField, value) != true)) {
                    this.CVNMessageField = value;
                    this.RaisePropertyChanged("CVNMessage");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardMemberName {
            get {
                return this.CardMemberNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CardMemberNameField, value) != true)) {
                    this.CardMemberNameField = value;
                    this.RaisePropertyChanged("CardMemberName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardNumber {
            get {
                return this.CardNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CardNumberField, value) != true)) {
                    this.CardNumberField = value;
                    this.RaisePropertyChanged("CardNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardStore {
            get {
                return this.CardStoreField;
            }
            set {
                if ((object.ReferenceEquals(this.CardStoreField, value) != true)) {
                    this.CardStoreField = value;
                    this.RaisePropertyChanged("CardStore");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardType {
            get {
                return this.CardTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CardTypeField, value) != true)) {
                    this.CardTypeField = value;
                    this.RaisePropertyChanged("CardType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardmemberReference {
            get {
                return this.CardmemberReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.CardmemberReferenceField, value) != true)) {
                    this.CardmemberReferenceField = value;
                    this.RaisePropertyChanged("CardmemberReference");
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
        public string CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                if ((object.ReferenceEquals(this.CreatedByField, value) != true)) {
                    this.CreatedByField = value;
                    this.RaisePropertyChanged("CreatedBy");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustID {
            get {
                return this.CustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustIDField, value) != true)) {
                    this.CustIDField = value;
                    this.RaisePropertyChanged("CustID");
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocAmount {
            get {
                return this.DocAmountField;
            }
            set {
                if ((this.DocAmountField.Equals(value) != true)) {
                    this.DocAmountField = value;
                    this.RaisePropertyChanged("DocAmount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocFreight {
            get {
                return this.DocFreightField;
            }
            set {
                if ((this.DocFreightField.Equals(value) != true)) {
                    this.DocFreightField = value;
                    this.RaisePropertyChanged("DocFreight");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocTax {
            get {
                return this.DocTaxField;
            }
            set {
                if ((this.DocTaxField.Equals(value) != true)) {
                    this.DocTaxField = value;
                    this.RaisePropertyChanged("DocTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocTranTotal {
            get {
                return this.DocTranTotalField;
            }
            set {
                if ((this.DocTranTotalField.Equals(value) != true)) {
                    this.DocTranTotalField = value;
                    this.RaisePropertyChanged("DocTranTotal");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExpMonth {
            get {
                return this.ExpMonthField;
            }
            set {
                if ((this.ExpMonthField.Equals(value) != true)) {
                    this.ExpMonthField = value;
                    this.RaisePropertyChanged("ExpMonth");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExpYear {
            get {
                return this.ExpYearField;
            }
            set {
                if ((this.ExpYearField.Equals(value) != true)) {
                    this.ExpYearField = value;
                    this.RaisePropertyChanged("ExpYear");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Freight {
            get {
                return this.FreightField;
            }
            set {
                if ((this.FreightField.Equals(value) != true)) {
                    this.FreightField = value;
                    this.RaisePropertyChanged("Freight");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HeadNum {
            get {
                return this.HeadNumField;
            }
            set {
                if ((this.HeadNumField.Equals(value) != true)) {
                    this.HeadNumField = value;
                    this.RaisePropertyChanged("HeadNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InvoiceNum {
            get {
                return this.InvoiceNumField;
            }
            set {
                if ((this.InvoiceNumField.Equals(value) != true)) {
                    this.InvoiceNumField = value;
                    this.RaisePropertyChanged("InvoiceNum");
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
        public string PNRef {
            get {
                return this.PNRefField;
            }
            set {
                if ((object.ReferenceEquals(this.PNRefField, value) != true)) {
                    this.PNRefField = value;
                    this.RaisePropertyChanged("PNRef");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PTOrderNum {
            get {
                return this.PTOrderNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PTOrderNumField, value) != true)) {
                    this.PTOrderNumField = value;
                    this.RaisePropertyChanged("PTOrderNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PrcConNum {
            get {
                return this.PrcConNumField;
            }
            set {
                if ((this.PrcConNumField.Equals(value) != true)) {
                    this.PrcConNumField = value;
                    this.RaisePropertyChanged("PrcConNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferencePNRef {
            get {
                return this.ReferencePNRefField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferencePNRefField, value) != true)) {
                    this.ReferencePNRefField = value;
                    this.RaisePropertyChanged("ReferencePNRef");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferrerCode {
            get {
                return this.ReferrerCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferrerCodeField, value) != true)) {
                    this.ReferrerCodeField = value;
                    this.RaisePropertyChanged("ReferrerCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseMsg {
            get {
                return this.ResponseMsgField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseMsgField, value) != true)) {
                    this.ResponseMsgField = value;
                    this.RaisePropertyChanged("ResponseMsg");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Result {
            get {
                return this.ResultField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultField, value) != true)) {
                    this.ResultField = value;
                    this.RaisePropertyChanged("Result");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1Amount {
            get {
                return this.Rpt1AmountField;
            }
            set {
                if ((this.Rpt1AmountField.Equals(value) != true)) {
                    this.Rpt1AmountField = value;
                    this.RaisePropertyChanged("Rpt1Amount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1Freight {
            get {
                return this.Rpt1FreightField;
            }
            set {
                if ((this.Rpt1FreightField.Equals(value) != true)) {
                    this.Rpt1FreightField = value;
                    this.RaisePropertyChanged("Rpt1Freight");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1Tax {
            get {
                return this.Rpt1TaxField;
            }
            set {
                if ((this.Rpt1TaxField.Equals(value) != true)) {
                    this.Rpt1TaxField = value;
                    this.RaisePropertyChanged("Rpt1Tax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1TranTotal {
            get {
                return this.Rpt1TranTotalField;
            }
            set {
                if ((this.Rpt1TranTotalField.Equals(value) != true)) {
                    this.Rpt1TranTotalField = value;
                    this.RaisePropertyChanged("Rpt1TranTotal");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2Amount {
            get {
                return this.Rpt2AmountField;
            }
            set {
                if ((this.Rpt2AmountField.Equals(value) != true)) {
                    this.Rpt2AmountField = value;
                    this.RaisePropertyChanged("Rpt2Amount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2Freight {
            get {
                return this.Rpt2FreightField;
            }
            set {
                if ((this.Rpt2FreightField.Equals(value) != true)) {
                    this.Rpt2FreightField = value;
                    this.RaisePropertyChanged("Rpt2Freight");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2Tax {
            get {
                return this.Rpt2TaxField;
            }
            set {
                if ((this.Rpt2TaxField.Equals(value) != true)) {
                    this.Rpt2TaxField = value;
                    this.RaisePropertyChanged("Rpt2Tax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2TranTotal {
            get {
                return this.Rpt2TranTotalField;
            }
            set {
                if ((this.Rpt2TranTotalField.Equals(value) != true)) {
                    this.Rpt2TranTotalField = value;
                    this.RaisePropertyChanged("Rpt2TranTotal");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3Amount {
            get {
                return this.Rpt3AmountField;
            }
            set {
                if ((this.Rpt3AmountField.Equals(value) != true)) {
                    this.Rpt3AmountField = value;
                    this.RaisePropertyChanged("Rpt3Amount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3Freight {
            get {
                return this.Rpt3FreightField;
            }
            set {
                if ((this.Rpt3FreightField.Equals(value) != true)) {
                    this.Rpt3FreightField = value;
                    this.RaisePropertyChanged("Rpt3Freight");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3Tax {
            get {
                return this.Rpt3TaxField;
            }
            set {
                if ((this.Rpt3TaxField.Equals(value) != true)) {
                    this.Rpt3TaxField = value;
                    this.RaisePropertyChanged("Rpt3Tax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3TranTotal {
            get {
                return this.Rpt3TranTotalField;
            }
            set {
                if ((this.Rpt3TranTotalField.Equals(value) != true)) {
                    this.Rpt3TranTotalField = value;
                    this.RaisePropertyChanged("Rpt3TranTotal");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToName {
            get {
                return this.ShipToNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToNameField, value) != true)) {
                    this.ShipToNameField = value;
                    this.RaisePropertyChanged("ShipToName");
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
        public int ShpConNum {
            get {
                return this.ShpConNumField;
            }
            set {
                if ((this.ShpConNumField.Equals(value) != true)) {
                    this.ShpConNumField = value;
                    this.RaisePropertyChanged("ShpConNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StAddress {
            get {
                return this.StAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.StAddressField, value) != true)) {
                    this.StAddressField = value;
                    this.RaisePropertyChanged("StAddress");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrId {
            get {
                return this.StrIdField;
            }
            set {
                if ((object.ReferenceEquals(this.StrIdField, value) != true)) {
                    this.StrIdField = value;
                    this.RaisePropertyChanged("StrId");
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Tax {
            get {
                return this.TaxField;
            }
            set {
                if ((this.TaxField.Equals(value) != true)) {
                    this.TaxField = value;
                    this.RaisePropertyChanged("Tax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TranDate {
            get {
                return this.TranDateField;
            }
            set {
                if ((this.TranDateField.Equals(value) != true)) {
                    this.TranDateField = value;
                    this.RaisePropertyChanged("TranDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TranNum {
            get {
                return this.TranNumField;
            }
            set {
                if ((this.TranNumField.Equals(value) != true)) {
                    this.TranNumField = value;
                    this.RaisePropertyChanged("TranNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TranSuccess {
            get {
                return this.TranSuccessField;
            }
            set {
                if ((this.TranSuccessField.Equals(value) != true)) {
                    this.TranSuccessField = value;
                    this.RaisePropertyChanged("TranSuccess");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TranTime {
            get {
                return this.TranTimeField;
            }
            set {
                if ((this.TranTimeField.Equals(value) != true)) {
                    this.TranTimeField = value;
                    this.RaisePropertyChanged("TranTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TranTotal {
            get {
                return this.TranTotalField;
            }
            set {
                if ((this.TranTotalField.Equals(value) != true)) {
                    this.TranTotalField = value;
                    this.RaisePropertyChanged("TranTotal");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranType {
            get {
                return this.TranTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TranTypeField, value) != true)) {
                    this.TranTypeField = value;
                    this.RaisePropertyChanged("TranType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TranTypeDesc {
            get {
                return this.TranTypeDescField;
            }
            set {
                if ((object.ReferenceEquals(this.TranTypeDescField, value) != true)) {
                    this.TranTypeDescField = value;
                    this.RaisePropertyChanged("TranTypeDesc");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zip {
            get {
                return this.ZipField;
            }
            set {
                if ((object.ReferenceEquals(this.ZipField, value) != true)) {
                    this.ZipField = value;
                    this.RaisePropertyChanged("Zip");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BOUpdErrorRow", Namespace="http://schemas.datacontract.org/2004/07/Ice")]
    public class BOUpdErrorRow : Jalnotec.WIS.Epicor.Epicor10CreditTranService.IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ErrorSysRowIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TableNameField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorLevel {
            get {
                return this.ErrorLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorLevelField, value) != true)) {
                    this.ErrorLevelField = value;
                    this.RaisePropertyChanged("ErrorLevel");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ErrorSysRowID {
            get {
                return this.ErrorSysRowIDField;
            }
            set {
                if ((this.ErrorSysRowIDField.Equals(value) != true)) {
                    this.ErrorSysRowIDField = value;
                    this.RaisePropertyChanged("ErrorSysRowID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorText {
            get {
                return this.ErrorTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorTextField, value) != true)) {
                    this.ErrorTextField = value;
                    this.RaisePropertyChanged("ErrorText");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorType {
            get {
                return this.ErrorTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorTypeField, value) != true)) {
                    this.ErrorTypeField = value;
                    this.RaisePropertyChanged("ErrorType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TableName {
            get {
                return this.TableNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TableNameField, value) != true)) {
                    this.TableNameField = value;
                    this.RaisePropertyChanged("TableName");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="BOUpdErrorTable", Namespace="http://schemas.datacontract.org/2004/07/Ice", ItemName="BOUpdErrorRow")]
    public class BOUpdErrorTable : System.Collections.Generic.List<Jalnotec.WIS.Epicor.Epicor10CreditTranService.BOUpdErrorRow> {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
    public class EpicorFaultDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Jalnotec.WIS.Epicor.Epicor10CreditTranService.EpicorExceptionData[] DataListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExceptionKindValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_exKindQualifiedNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_exceptionQualifiedNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Jalnotec.WIS.Epicor.Epicor10CreditTranService.EpicorExceptionData[] DataList {
            get {
                return this.DataListField;
            }
            set {
                if ((object.ReferenceEquals(this.DataListField, value) != true)) {
                    this.DataListField = value;
                    this.RaisePropertyChanged("DataList");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExceptionKindValue {
            get {
                return this.ExceptionKindValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ExceptionKindValueField, value) != true)) {
                    this.ExceptionKindValueField = value;
                    this.RaisePropertyChanged("ExceptionKindValue");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_exKindQualifiedName {
            get {
                return this.m_exKindQualifiedNameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_exKindQualifiedNameField, value) != true)) {
                    this.m_exKindQualifiedNameField = value;
                    this.RaisePropertyChanged("m_exKindQualifiedName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_exceptionQualifiedName {
            get {
                return this.m_exceptionQualifiedNameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_exceptionQualifiedNameField, value) != true)) {
                    this.m_exceptionQualifiedNameField = value;
                    this.RaisePropertyChanged("m_exceptionQualifiedName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
