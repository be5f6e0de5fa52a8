using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;


namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OHOrderMscRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OHOrderMscRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BaseCurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ChangeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ChangeTrackAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChangeTrackApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangeTrackMemoDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangeTrackMemoTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangeTrackStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrSymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CurrencySwitchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocDspMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocInMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DspMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryProcessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FreqCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ICPOLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ICPONumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ICPOSeqNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal InMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LinkedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiscCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiscCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderNumCardMemberNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderNumCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuotingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1DspMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1InMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1MiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2DspMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2InMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2MiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3DspMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3InMiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3MiscAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SeqNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseCurrSymbol {
            get {
                return this.BaseCurrSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.BaseCurrSymbolField, value) != true)) {
                    this.BaseCurrSymbolField = value;
                    this.RaisePropertyChanged("BaseCurrSymbol");
                }
            }
        }
        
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
        public System.Nullable<System.DateTime> ChangeDate {
            get {
                return this.ChangeDateField;
            }
            set {
                if ((this.ChangeDateField.Equals(value) != true)) {
                    this.ChangeDateField = value;
                    this.RaisePropertyChanged("ChangeDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChangeTime {
            get {
                return this.ChangeTimeField;
            }
            set {
                if ((this.ChangeTimeField.Equals(value) != true)) {
                    this.ChangeTimeField = value;
                    this.RaisePropertyChanged("ChangeTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ChangeTrackAmount {
            get {
                return this.ChangeTrackAmountField;
            }
            set {
                if ((this.ChangeTrackAmountField.Equals(value) != true)) {
                    this.ChangeTrackAmountField = value;
                    this.RaisePropertyChanged("ChangeTrackAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChangeTrackApproved {
            get {
                return this.ChangeTrackApprovedField;
            }
            set {
                if ((this.ChangeTrackApprovedField.Equals(value) != true)) {
                    this.ChangeTrackApprovedField = value;
                    this.RaisePropertyChanged("ChangeTrackApproved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangeTrackMemoDesc {
            get {
                return this.ChangeTrackMemoDescField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangeTrackMemoDescField, value) != true)) {
                    this.ChangeTrackMemoDescField = value;
                    this.RaisePropertyChanged("ChangeTrackMemoDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangeTrackMemoText {
            get {
                return this.ChangeTrackMemoTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangeTrackMemoTextField, value) != true)) {
                    this.ChangeTrackMemoTextField = value;
                    this.RaisePropertyChanged("ChangeTrackMemoText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangeTrackStatus {
            get {
                return this.ChangeTrackStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangeTrackStatusField, value) != true)) {
                    this.ChangeTrackStatusField = value;
                    this.RaisePropertyChanged("ChangeTrackStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangedBy {
            get {
                return this.ChangedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangedByField, value) != true)) {
                    this.ChangedByField = value;
                    this.RaisePropertyChanged("ChangedBy");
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
        public string CurrSymbol {
            get {
                return this.CurrSymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrSymbolField, value) != true)) {
                    this.CurrSymbolField = value;
                    this.RaisePropertyChanged("CurrSymbol");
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
        public bool CurrencySwitch {
            get {
                return this.CurrencySwitchField;
            }
            set {
                if ((this.CurrencySwitchField.Equals(value) != true)) {
                    this.CurrencySwitchField = value;
                    this.RaisePropertyChanged("CurrencySwitch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocDspMiscAmt {
            get {
                return this.DocDspMiscAmtField;
            }
            set {
                if ((this.DocDspMiscAmtField.Equals(value) != true)) {
                    this.DocDspMiscAmtField = value;
                    this.RaisePropertyChanged("DocDspMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocInMiscAmt {
            get {
                return this.DocInMiscAmtField;
            }
            set {
                if ((this.DocInMiscAmtField.Equals(value) != true)) {
                    this.DocInMiscAmtField = value;
                    this.RaisePropertyChanged("DocInMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocMiscAmt {
            get {
                return this.DocMiscAmtField;
            }
            set {
                if ((this.DocMiscAmtField.Equals(value) != true)) {
                    this.DocMiscAmtField = value;
                    this.RaisePropertyChanged("DocMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DspMiscAmt {
            get {
                return this.DspMiscAmtField;
            }
            set {
                if ((this.DspMiscAmtField.Equals(value) != true)) {
                    this.DspMiscAmtField = value;
                    this.RaisePropertyChanged("DspMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntryProcess {
            get {
                return this.EntryProcessField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryProcessField, value) != true)) {
                    this.EntryProcessField = value;
                    this.RaisePropertyChanged("EntryProcess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtCompany {
            get {
                return this.ExtCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtCompanyField, value) != true)) {
                    this.ExtCompanyField = value;
                    this.RaisePropertyChanged("ExtCompany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FreqCode {
            get {
                return this.FreqCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FreqCodeField, value) != true)) {
                    this.FreqCodeField = value;
                    this.RaisePropertyChanged("FreqCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ICPOLine {
            get {
                return this.ICPOLineField;
            }
            set {
                if ((this.ICPOLineField.Equals(value) != true)) {
                    this.ICPOLineField = value;
                    this.RaisePropertyChanged("ICPOLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ICPONum {
            get {
                return this.ICPONumField;
            }
            set {
                if ((this.ICPONumField.Equals(value) != true)) {
                    this.ICPONumField = value;
                    this.RaisePropertyChanged("ICPONum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ICPOSeqNum {
            get {
                return this.ICPOSeqNumField;
            }
            set {
                if ((this.ICPOSeqNumField.Equals(value) != true)) {
                    this.ICPOSeqNumField = value;
                    this.RaisePropertyChanged("ICPOSeqNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InMiscAmt {
            get {
                return this.InMiscAmtField;
            }
            set {
                if ((this.InMiscAmtField.Equals(value) != true)) {
                    this.InMiscAmtField = value;
                    this.RaisePropertyChanged("InMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Linked {
            get {
                return this.LinkedField;
            }
            set {
                if ((this.LinkedField.Equals(value) != true)) {
                    this.LinkedField = value;
                    this.RaisePropertyChanged("Linked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MiscAmt {
            get {
                return this.MiscAmtField;
            }
            set {
                if ((this.MiscAmtField.Equals(value) != true)) {
                    this.MiscAmtField = value;
                    this.RaisePropertyChanged("MiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiscCode {
            get {
                return this.MiscCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MiscCodeField, value) != true)) {
                    this.MiscCodeField = value;
                    this.RaisePropertyChanged("MiscCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiscCodeDescription {
            get {
                return this.MiscCodeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.MiscCodeDescriptionField, value) != true)) {
                    this.MiscCodeDescriptionField = value;
                    this.RaisePropertyChanged("MiscCodeDescription");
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
        public string OrderNumCardMemberName {
            get {
                return this.OrderNumCardMemberNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderNumCardMemberNameField, value) != true)) {
                    this.OrderNumCardMemberNameField = value;
                    this.RaisePropertyChanged("OrderNumCardMemberName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumCurrencyCode {
            get {
                return this.OrderNumCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderNumCurrencyCodeField, value) != true)) {
                    this.OrderNumCurrencyCodeField = value;
                    this.RaisePropertyChanged("OrderNumCurrencyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Percentage {
            get {
                return this.PercentageField;
            }
            set {
                if ((this.PercentageField.Equals(value) != true)) {
                    this.PercentageField = value;
                    this.RaisePropertyChanged("Percentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Quoting {
            get {
                return this.QuotingField;
            }
            set {
                if ((object.ReferenceEquals(this.QuotingField, value) != true)) {
                    this.QuotingField = value;
                    this.RaisePropertyChanged("Quoting");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1DspMiscAmt {
            get {
                return this.Rpt1DspMiscAmtField;
            }
            set {
                if ((this.Rpt1DspMiscAmtField.Equals(value) != true)) {
                    this.Rpt1DspMiscAmtField = value;
                    this.RaisePropertyChanged("Rpt1DspMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1InMiscAmt {
            get {
                return this.Rpt1InMiscAmtField;
            }
            set {
                if ((this.Rpt1InMiscAmtField.Equals(value) != true)) {
                    this.Rpt1InMiscAmtField = value;
                    this.RaisePropertyChanged("Rpt1InMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1MiscAmt {
            get {
                return this.Rpt1MiscAmtField;
            }
            set {
                if ((this.Rpt1MiscAmtField.Equals(value) != true)) {
                    this.Rpt1MiscAmtField = value;
                    this.RaisePropertyChanged("Rpt1MiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2DspMiscAmt {
            get {
                return this.Rpt2DspMiscAmtField;
            }
            set {
                if ((this.Rpt2DspMiscAmtField.Equals(value) != true)) {
                    this.Rpt2DspMiscAmtField = value;
                    this.RaisePropertyChanged("Rpt2DspMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2InMiscAmt {
            get {
                return this.Rpt2InMiscAmtField;
            }
            set {
                if ((this.Rpt2InMiscAmtField.Equals(value) != true)) {
                    this.Rpt2InMiscAmtField = value;
                    this.RaisePropertyChanged("Rpt2InMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2MiscAmt {
            get {
                return this.Rpt2MiscAmtField;
            }
            set {
                if ((this.Rpt2MiscAmtField.Equals(value) != true)) {
                    this.Rpt2MiscAmtField = value;
                    this.RaisePropertyChanged("Rpt2MiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3DspMiscAmt {
            get {
                return this.Rpt3DspMiscAmtField;
            }
            set {
                if ((this.Rpt3DspMiscAmtField.Equals(value) != true)) {
                    this.Rpt3DspMiscAmtField = value;
                    this.RaisePropertyChanged("Rpt3DspMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3InMiscAmt {
            get {
                return this.Rpt3InMiscAmtField;
            }
            set {
                if ((this.Rpt3InMiscAmtField.Equals(value) != true)) {
                    this.Rpt3InMiscAmtField = value;
                    this.RaisePropertyChanged("Rpt3InMiscAmt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3MiscAmt {
            get {
                return this.Rpt3MiscAmtField;
            }
            set {
                if ((this.Rpt3MiscAmtField.Equals(value) != true)) {
                    this.Rpt3MiscAmtField = value;
                    this.RaisePropertyChanged("Rpt3MiscAmt");
                }
            }
        }
        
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
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
    }
}
