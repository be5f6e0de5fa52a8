namespace Jalnotec.WIS.Epicor.Epicor10CreditTranService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreditTranListRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CreditTranListRow : IceRow {
        
        [System.Runtime.Serialization.OptionalField()]
        private string AVSAddrField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AVSZipField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal AmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AuthCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AuthEntityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AuthUsedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CSCMatchField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CVNCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CVNMessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CardMemberNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CardNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CardStoreField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CardTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CardmemberReferenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CreatedByField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocFreightField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocTaxField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocTranTotalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ExpMonthField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ExpYearField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal FreightField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int HeadNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int InvoiceNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int OrderNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PNRefField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PTOrderNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int PrcConNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ReferencePNRefField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ReferrerCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ResponseMsgField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ResultField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1AmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1FreightField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1TaxField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt1TranTotalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2AmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2FreightField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2TaxField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt2TranTotalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3AmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3FreightField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3TaxField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal Rpt3TranTotalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ShipToNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int ShpConNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StAddressField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StrIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal TaxField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> TranDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TranNumField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool TranSuccessField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TranTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private decimal TranTotalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TranTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TranTypeDescField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ZipField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TempRowBase", Namespace="http://schemas.datacontract.org/2004/07/Epicor.Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IceRow))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CreditTranRow))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BOUpdErrorRow))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CreditTranListRow))]
    public class TempRowBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IceRow", Namespace="http://schemas.datacontract.org/2004/07/Ice")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CreditTranRow))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BOUpdErrorRow))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CreditTranListRow))]
    public class IceRow : TempRowBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private string RowModField;
        
        [System.Runtime.Serialization.OptionalField()]
        private byte[] SpecifiedPropertiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Guid SysRowIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RowMod {
            get {
                return this.RowModField;
            }
            set {
                if ((object.ReferenceEquals(this.RowModField, value) != true)) {
                    this.RowModField = value;
                    this.RaisePropertyChanged("RowMod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] SpecifiedProperties {
            get {
                return this.SpecifiedPropertiesField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecifiedPropertiesField, value) != true)) {
                    this.SpecifiedPropertiesField = value;
                    this.RaisePropertyChanged("SpecifiedProperties");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SysRowID {
            get {
                return this.SysRowIDField;
            }
            set {
                if ((this.SysRowIDField.Equals(value) != true)) {
                    this.SysRowIDField = value;
                    this.RaisePropertyChanged("SysRowID");
                }
            }
        }
    }
}
