namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IceTableset", Namespace="http://schemas.datacontract.org/2004/07/Ice")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GlbCustomerTableset))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ETCAddrValidationTableset))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CustomerListTableset))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UpdExtCustomerTableset))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BillToRefsTableset))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BOUpdErrorTableset))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CustomerTableset))]
    public class IceTableset : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GlbCustomerTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class GlbCustomerTableset : IceTableset {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GlbCustBillToTable GlbCustBillToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GlbCustomerTable GlbCustomerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GlbShipToTable GlbShipToField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GlbCustBillToTable GlbCustBillTo {
            get {
                return this.GlbCustBillToField;
            }
            set {
                if ((object.ReferenceEquals(this.GlbCustBillToField, value) != true)) {
                    this.GlbCustBillToField = value;
                    this.RaisePropertyChanged("GlbCustBillTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GlbCustomerTable GlbCustomer {
            get {
                return this.GlbCustomerField;
            }
            set {
                if ((object.ReferenceEquals(this.GlbCustomerField, value) != true)) {
                    this.GlbCustomerField = value;
                    this.RaisePropertyChanged("GlbCustomer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GlbShipToTable GlbShipTo {
            get {
                return this.GlbShipToField;
            }
            set {
                if ((object.ReferenceEquals(this.GlbShipToField, value) != true)) {
                    this.GlbShipToField = value;
                    this.RaisePropertyChanged("GlbShipTo");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ETCAddrValidationTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class ETCAddrValidationTableset : IceTableset {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ETCAddressTable ETCAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ETCMessageTable ETCMessageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ETCAddressTable ETCAddress {
            get {
                return this.ETCAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ETCAddressField, value) != true)) {
                    this.ETCAddressField = value;
                    this.RaisePropertyChanged("ETCAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ETCMessageTable ETCMessage {
            get {
                return this.ETCMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ETCMessageField, value) != true)) {
                    this.ETCMessageField = value;
                    this.RaisePropertyChanged("ETCMessage");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerListTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustomerListTableset : IceTableset {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerListTable CustomerListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerListTable CustomerList {
            get {
                return this.CustomerListField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerListField, value) != true)) {
                    this.CustomerListField = value;
                    this.RaisePropertyChanged("CustomerList");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdExtCustomerTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class UpdExtCustomerTableset : IceTableset {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustBankTable CustBankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustBillToTable CustBillToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustChildTable CustChildField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustDfltDocTypeTable CustDfltDocTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustICTable CustICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustLabExpRateTable CustLabExpRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustMFBillTable CustMFBillField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustMandateTable CustMandateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustRestrictionTable CustRestrictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustUPSEmailTable CustUPSEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomCrdPoolTable CustomCrdPoolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerTable CustomerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerAttchTable CustomerAttchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerDiscPriceLstTable CustomerDiscPriceLstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerDocsTable CustomerDocsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerDocsSHTable CustomerDocsSHField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerFSPriceListTable CustomerFSPriceListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerPriceLstTable CustomerPriceLstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityGLCTable EntityGLCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GlbCustCredTable GlbCustCredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MangCustTable MangCustField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NAMemberTable NAMemberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PECustWhldHistTable PECustWhldHistField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PartnerTable PartnerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ShipToTable ShipToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ShipToAttchTable ShipToAttchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ShipToDiscPriceLstTable ShipToDiscPriceLstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ShipToLabExpRateTable ShipToLabExpRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ShipToMFBillTable ShipToMFBillField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ShipToPriceLstTable ShipToPriceLstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ShipToRestrictionTable ShipToRestrictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ShipToSrchTable ShipToSrchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ShipToUPSEmlTable ShipToUPSEmlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaxExemptTable TaxExemptField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustBankTable CustBank {
            get {
                return this.CustBankField;
            }
            set {
                if ((object.ReferenceEquals(this.CustBankField, value) != true)) {
                    this.CustBankField = value;
                    this.RaisePropertyChanged("CustBank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustBillToTable CustBillTo {
            get {
                return this.CustBillToField;
            }
            set {
                if ((object.ReferenceEquals(this.CustBillToField, value) != true)) {
                    this.CustBillToField = value;
                    this.RaisePropertyChanged("CustBillTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustChildTable CustChild {
            get {
                return this.CustChildField;
            }
            set {
                if ((object.ReferenceEquals(this.CustChildField, value) != true)) {
                    this.CustChildField = value;
                    this.RaisePropertyChanged("CustChild");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustDfltDocTypeTable CustDfltDocType {
            get {
                return this.CustDfltDocTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CustDfltDocTypeField, value) != true)) {
                    this.CustDfltDocTypeField = value;
                    this.RaisePropertyChanged("CustDfltDocType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustICTable CustIC {
            get {
                return this.CustICField;
            }
            set {
                if ((object.ReferenceEquals(this.CustICField, value) != true)) {
                    this.CustICField = value;
                    this.RaisePropertyChanged("CustIC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustLabExpRateTable CustLabExpRate {
            get {
                return this.CustLabExpRateField;
            }
            set {
                if ((object.ReferenceEquals(this.CustLabExpRateField, value) != true)) {
                    this.CustLabExpRateField = value;
                    this.RaisePropertyChanged("CustLabExpRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustMFBillTable CustMFBill {
            get {
                return this.CustMFBillField;
            }
            set {
                if ((object.ReferenceEquals(this.CustMFBillField, value) != true)) {
                    this.CustMFBillField = value;
                    this.RaisePropertyChanged("CustMFBill");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustMandateTable CustMandate {
            get {
                return this.CustMandateField;
            }
            set {
                if ((object.ReferenceEquals(this.CustMandateField, value) != true)) {
                    this.CustMandateField = value;
                    this.RaisePropertyChanged("CustMandate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustRestrictionTable CustRestriction {
            get {
                return this.CustRestrictionField;
            }
            set {
                if ((object.ReferenceEquals(this.CustRestrictionField, value) != true)) {
                    this.CustRestrictionField = value;
                    this.RaisePropertyChanged("CustRestriction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustUPSEmailTable CustUPSEmail {
            get {
                return this.CustUPSEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.CustUPSEmailField, value) != true)) {
                    this.CustUPSEmailField = value;
                    this.RaisePropertyChanged("CustUPSEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomCrdPoolTable CustomCrdPool {
            get {
                return this.CustomCrdPoolField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomCrdPoolField, value) != true)) {
                    this.CustomCrdPoolField = value;
                    this.RaisePropertyChanged("CustomCrdPool");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerTable Customer {
            get {
                return this.CustomerField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerField, value) != true)) {
                    this.CustomerField = value;
                    this.RaisePropertyChanged("Customer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerAttchTable CustomerAttch {
            get {
                return this.CustomerAttchField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerAttchField, value) != true)) {
                    this.CustomerAttchField = value;
                    this.RaisePropertyChanged("CustomerAttch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerDiscPriceLstTable CustomerDiscPriceLst {
            get {
                return this.CustomerDiscPriceLstField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerDiscPriceLstField, value) != true)) {
                    this.CustomerDiscPriceLstField = value;
                    this.RaisePropertyChanged("CustomerDiscPriceLst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerDocsTable CustomerDocs {
            get {
                return this.CustomerDocsField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerDocsField, value) != true)) {
                    this.CustomerDocsField = value;
                    this.RaisePropertyChanged("CustomerDocs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerDocsSHTable CustomerDocsSH {
            get {
                return this.CustomerDocsSHField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerDocsSHField, value) != true)) {
                    this.CustomerDocsSHField = value;
                    this.RaisePropertyChanged("CustomerDocsSH");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerFSPriceListTable CustomerFSPriceList {
            get {
                return this.CustomerFSPriceListField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerFSPriceListField, value) != true)) {
                    this.CustomerFSPriceListField = value;
                    this.RaisePropertyChanged("CustomerFSPriceList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerPriceLstTable CustomerPriceLst {
            get {
                return this.CustomerPriceLstField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPriceLstField, value) != true)) {
                    this.CustomerPriceLstField = value;
                    this.RaisePropertyChanged("CustomerPriceLst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityGLCTable EntityGLC {
            get {
                return this.EntityGLCField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityGLCField, value) != true)) {
                    this.EntityGLCField = value;
                    this.RaisePropertyChanged("EntityGLC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GlbCustCredTable GlbCustCred {
            get {
                return this.GlbCustCredField;
            }
            set {
                if ((object.ReferenceEquals(this.GlbCustCredField, value) != true)) {
                    this.GlbCustCredField = value;
                    this.RaisePropertyChanged("GlbCustCred");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MangCustTable MangCust {
            get {
                return this.MangCustField;
            }
            set {
                if ((object.ReferenceEquals(this.MangCustField, value) != true)) {
                    this.MangCustField = value;
                    this.RaisePropertyChanged("MangCust");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NAMemberTable NAMember {
            get {
                return this.NAMemberField;
            }
            set {
                if ((object.ReferenceEquals(this.NAMemberField, value) != true)) {
                    this.NAMemberField = value;
                    this.RaisePropertyChanged("NAMember");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PECustWhldHistTable PECustWhldHist {
            get {
                return this.PECustWhldHistField;
            }
            set {
                if ((object.ReferenceEquals(this.PECustWhldHistField, value) != true)) {
                    this.PECustWhldHistField = value;
                    this.RaisePropertyChanged("PECustWhldHist");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PartnerTable Partner {
            get {
                return this.PartnerField;
            }
            set {
                if ((object.ReferenceEquals(this.PartnerField, value) != true)) {
                    this.PartnerField = value;
                    this.RaisePropertyChanged("Partner");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ShipToTable ShipTo {
            get {
                return this.ShipToField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToField, value) != true)) {
                    this.ShipToField = value;
                    this.RaisePropertyChanged("ShipTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ShipToAttchTable ShipToAttch {
            get {
                return this.ShipToAttchField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToAttchField, value) != true)) {
                    this.ShipToAttchField = value;
                    this.RaisePropertyChanged("ShipToAttch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ShipToDiscPriceLstTable ShipToDiscPriceLst {
            get {
                return this.ShipToDiscPriceLstField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToDiscPriceLstField, value) != true)) {
                    this.ShipToDiscPriceLstField = value;
                    this.RaisePropertyChanged("ShipToDiscPriceLst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ShipToLabExpRateTable ShipToLabExpRate {
            get {
                return this.ShipToLabExpRateField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToLabExpRateField, value) != true)) {
                    this.ShipToLabExpRateField = value;
                    this.RaisePropertyChanged("ShipToLabExpRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ShipToMFBillTable ShipToMFBill {
            get {
                return this.ShipToMFBillField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToMFBillField, value) != true)) {
                    this.ShipToMFBillField = value;
                    this.RaisePropertyChanged("ShipToMFBill");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ShipToPriceLstTable ShipToPriceLst {
            get {
                return this.ShipToPriceLstField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToPriceLstField, value) != true)) {
                    this.ShipToPriceLstField = value;
                    this.RaisePropertyChanged("ShipToPriceLst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ShipToRestrictionTable ShipToRestriction {
            get {
                return this.ShipToRestrictionField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToRestrictionField, value) != true)) {
                    this.ShipToRestrictionField = value;
                    this.RaisePropertyChanged("ShipToRestriction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ShipToSrchTable ShipToSrch {
            get {
                return this.ShipToSrchField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToSrchField, value) != true)) {
                    this.ShipToSrchField = value;
                    this.RaisePropertyChanged("ShipToSrch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ShipToUPSEmlTable ShipToUPSEml {
            get {
                return this.ShipToUPSEmlField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToUPSEmlField, value) != true)) {
                    this.ShipToUPSEmlField = value;
                    this.RaisePropertyChanged("ShipToUPSEml");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaxExemptTable TaxExempt {
            get {
                return this.TaxExemptField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxExemptField, value) != true)) {
                    this.TaxExemptField = value;
                    this.RaisePropertyChanged("TaxExempt");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BillToRefsTableset", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class BillToRefsTableset : IceTableset {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BillToRefsTable BillToRefsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BillToRefsTable BillToRefs {
            get {
                return this.BillToRefsField;
            }
            set {
                if ((object.ReferenceEquals(this.BillToRefsField, value) != true)) {
                    this.BillToRefsField = value;
                    this.RaisePropertyChanged("BillToRefs");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BOUpdErrorTableset", Namespace="http://schemas.datacontract.org/2004/07/Ice")]
    public class BOUpdErrorTableset : IceTableset {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BOUpdErrorTable BOUpdErrorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BOUpdErrorTable BOUpdError {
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
