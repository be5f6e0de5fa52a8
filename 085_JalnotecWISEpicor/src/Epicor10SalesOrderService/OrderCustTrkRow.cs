#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderCustTrkRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public class OrderCustTrkRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTAddressListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BTConNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTContactFaxNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTContactNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTContactPhoneNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BTCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTCustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocUnitPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LineDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OnCreditHoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OrderDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OrderDtlNeedByDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OrderDtlRequestDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OrderHedNeedByDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OrderHedRequestDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderHeldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string POLineRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PONumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PrcConNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProdCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProdCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RevisionNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SalesUMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SellingQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ShpConNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SoldToCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SoldToCustNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WebOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XPartNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XRevisionNumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddressList {
            get {
                return this.BTAddressListField;
            }
            set {
                if ((object.ReferenceEquals(this.BTAddressListField, value) != true)) {
                    this.BTAddressListField = value;
                    this.RaisePropertyChanged("BTAddressList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BTConNum {
            get {
                return this.BTConNumField;
            }
            set {
                if ((this.BTConNumField.Equals(value) != true)) {
                    this.BTConNumField = value;
                    this.RaisePropertyChanged("BTConNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTContactFaxNum {
            get {
                return this.BTContactFaxNumField;
            }
            set {
                if ((object.ReferenceEquals(this.BTContactFaxNumField, value) != true)) {
                    this.BTContactFaxNumField = value;
                    this.RaisePropertyChanged("BTContactFaxNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTContactName {
            get {
                return this.BTContactNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BTContactNameField, value) != true)) {
                    this.BTContactNameField = value;
                    this.RaisePropertyChanged("BTContactName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTContactPhoneNum {
            get {
                return this.BTContactPhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.BTContactPhoneNumField, value) != true)) {
                    this.BTContactPhoneNumField = value;
                    this.RaisePropertyChanged("BTContactPhoneNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCustID {
            get {
                return this.BTCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.BTCustIDField, value) != true)) {
                    this.BTCustIDField = value;
                    this.RaisePropertyChanged("BTCustID");
                }
            }
        }
        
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
        public string BTCustomerName {
            get {
                return this.BTCustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BTCustomerNameField, value) != true)) {
                    this.BTCustomerNameField = value;
                    this.RaisePropertyChanged("BTCustomerName");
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
        public bool CreditOverride {
            get {
                return this.CreditOverrideField;
            }
            set {
                if ((this.CreditOverrideField.Equals(value) != true)) {
                    this.CreditOverrideField = value;
                    this.RaisePropertyChanged("CreditOverride");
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
        public decimal DocUnitPrice {
            get {
                return this.DocUnitPriceField;
            }
            set {
                if ((this.DocUnitPriceField.Equals(value) != true)) {
                    this.DocUnitPriceField = value;
                    this.RaisePropertyChanged("DocUnitPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineDesc {
            get {
                return this.LineDescField;
            }
            set {
                if ((object.ReferenceEquals(this.LineDescField, value) != true)) {
                    this.LineDescField = value;
                    this.RaisePropertyChanged("LineDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnCreditHold {
            get {
                return this.OnCreditHoldField;
            }
            set {
                if ((this.OnCreditHoldField.Equals(value) != true)) {
                    this.OnCreditHoldField = value;
                    this.RaisePropertyChanged("OnCreditHold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenLine {
            get {
                return this.OpenLineField;
            }
            set {
                if ((this.OpenLineField.Equals(value) != true)) {
                    this.OpenLineField = value;
                    this.RaisePropertyChanged("OpenLine");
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
        public System.Nullable<System.DateTime> OrderDtlNeedByDate {
            get {
                return this.OrderDtlNeedByDateField;
            }
            set {
                if ((this.OrderDtlNeedByDateField.Equals(value) != true)) {
                    this.OrderDtlNeedByDateField = value;
                    this.RaisePropertyChanged("OrderDtlNeedByDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> OrderDtlRequestDate {
            get {
                return this.OrderDtlRequestDateField;
            }
            set {
                if ((this.OrderDtlRequestDateField.Equals(value) != true)) {
                    this.OrderDtlRequestDateField = value;
                    this.RaisePropertyChanged("OrderDtlRequestDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> OrderHedNeedByDate {
            get {
                return this.OrderHedNeedByDateField;
            }
            set {
                if ((this.OrderHedNeedByDateField.Equals(value) != true)) {
                    this.OrderHedNeedByDateField = value;
                    this.RaisePropertyChanged("OrderHedNeedByDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> OrderHedRequestDate {
            get {
                return this.OrderHedRequestDateField;
            }
            set {
                if ((this.OrderHedRequestDateField.Equals(value) != true)) {
                    this.OrderHedRequestDateField = value;
                    this.RaisePropertyChanged("OrderHedRequestDate");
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
        public int OrderLine {
            get {
                return this.OrderLineField;
            }
            set {
                if ((this.OrderLineField.Equals(value) != true)) {
                    this.OrderLineField = value;
                    this.RaisePropertyChanged("OrderLine");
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
        public string POLine {
            get {
                return this.POLineField;
            }
            set {
                if ((object.ReferenceEquals(this.POLineField, value) != true)) {
                    this.POLineField = value;
                    this.RaisePropertyChanged("POLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string POLineRef {
            get {
                return this.POLineRefField;
            }
            set {
                if ((object.ReferenceEquals(this.POLineRefField, value) != true)) {
                    this.POLineRefField = value;
                    this.RaisePropertyChanged("POLineRef");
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
        public string PartNum {
            get {
                return this.PartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumField, value) != true)) {
                    this.PartNumField = value;
                    this.RaisePropertyChanged("PartNum");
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
        public string ProdCode {
            get {
                return this.ProdCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProdCodeField, value) != true)) {
                    this.ProdCodeField = value;
                    this.RaisePropertyChanged("ProdCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProdCodeDescription {
            get {
                return this.ProdCodeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ProdCodeDescriptionField, value) != true)) {
                    this.ProdCodeDescriptionField = value;
                    this.RaisePropertyChanged("ProdCodeDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RevisionNum {
            get {
                return this.RevisionNumField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionNumField, value) != true)) {
                    this.RevisionNumField = value;
                    this.RaisePropertyChanged("RevisionNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesUM {
            get {
                return this.SalesUMField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesUMField, value) != true)) {
                    this.SalesUMField = value;
                    this.RaisePropertyChanged("SalesUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SellingQuantity {
            get {
                return this.SellingQuantityField;
            }
            set {
                if ((this.SellingQuantityField.Equals(value) != true)) {
                    this.SellingQuantityField = value;
                    this.RaisePropertyChanged("SellingQuantity");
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
        public string SoldToCustID {
            get {
                return this.SoldToCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SoldToCustIDField, value) != true)) {
                    this.SoldToCustIDField = value;
                    this.RaisePropertyChanged("SoldToCustID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SoldToCustName {
            get {
                return this.SoldToCustNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SoldToCustNameField, value) != true)) {
                    this.SoldToCustNameField = value;
                    this.RaisePropertyChanged("SoldToCustName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WebOrder {
            get {
                return this.WebOrderField;
            }
            set {
                if ((this.WebOrderField.Equals(value) != true)) {
                    this.WebOrderField = value;
                    this.RaisePropertyChanged("WebOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XPartNum {
            get {
                return this.XPartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.XPartNumField, value) != true)) {
                    this.XPartNumField = value;
                    this.RaisePropertyChanged("XPartNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XRevisionNum {
            get {
                return this.XRevisionNumField;
            }
            set {
                if ((object.ReferenceEquals(this.XRevisionNumField, value) != true)) {
                    this.XRevisionNumField = value;
                    this.RaisePropertyChanged("XRevisionNum");
                }
            }
        }
    }
}

#pragma warning restore 1591
