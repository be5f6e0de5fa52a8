namespace Jalnotec.WIS.Epicor.Epicor10CustCntService {
    /// <remarks />
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustCntListRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class CustCntListRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AltNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AttrCodeListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CellPhoneNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ChangeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangeDcdUserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ConNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CorpNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountryNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CreateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreateDcdUserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumBTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustNumNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExternalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FaceBookField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FaxNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuncField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlbFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GlbLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlobalLockField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HomeNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InactiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InitialsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkedInField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MasterConNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MasterCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MasterCustNumBTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MasterCustNumCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MasterCustNumNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MasterShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiddleNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PagerNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PerConAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PerConIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PerConNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PortalUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryBillingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryPurchasingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryShippingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportsToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoleCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoleDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SFPortalPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SFUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowInputPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SpecialAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SyncAddressToPerConField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SyncEmailToPerConField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SyncLinksToPerConField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SyncNameToPerConField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SyncPhoneToPerConField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwitterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebLink1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebLink2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebLink3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebLink4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebLink5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebSiteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address1 {
            get {
                return this.Address1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address1Field, value) != true)) {
                    this.Address1Field = value;
                    this.RaisePropertyChanged("Address1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address2 {
            get {
                return this.Address2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address2Field, value) != true)) {
                    this.Address2Field = value;
                    this.RaisePropertyChanged("Address2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address3 {
            get {
                return this.Address3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address3Field, value) != true)) {
                    this.Address3Field = value;
                    this.RaisePropertyChanged("Address3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AltNum {
            get {
                return this.AltNumField;
            }
            set {
                if ((object.ReferenceEquals(this.AltNumField, value) != true)) {
                    this.AltNumField = value;
                    this.RaisePropertyChanged("AltNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttrCodeList {
            get {
                return this.AttrCodeListField;
            }
            set {
                if ((object.ReferenceEquals(this.AttrCodeListField, value) != true)) {
                    this.AttrCodeListField = value;
                    this.RaisePropertyChanged("AttrCodeList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CellPhoneNum {
            get {
                return this.CellPhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.CellPhoneNumField, value) != true)) {
                    this.CellPhoneNumField = value;
                    this.RaisePropertyChanged("CellPhoneNum");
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
        public string ChangeDcdUserID {
            get {
                return this.ChangeDcdUserIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangeDcdUserIDField, value) != true)) {
                    this.ChangeDcdUserIDField = value;
                    this.RaisePropertyChanged("ChangeDcdUserID");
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
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentField, value) != true)) {
                    this.CommentField = value;
                    this.RaisePropertyChanged("Comment");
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
        public int ConNum {
            get {
                return this.ConNumField;
            }
            set {
                if ((this.ConNumField.Equals(value) != true)) {
                    this.ConNumField = value;
                    this.RaisePropertyChanged("ConNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactName {
            get {
                return this.ContactNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactNameField, value) != true)) {
                    this.ContactNameField = value;
                    this.RaisePropertyChanged("ContactName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactTitle {
            get {
                return this.ContactTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactTitleField, value) != true)) {
                    this.ContactTitleField = value;
                    this.RaisePropertyChanged("ContactTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CorpName {
            get {
                return this.CorpNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CorpNameField, value) != true)) {
                    this.CorpNameField = value;
                    this.RaisePropertyChanged("CorpName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryField, value) != true)) {
                    this.CountryField = value;
                    this.RaisePropertyChanged("Country");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CountryNum {
            get {
                return this.CountryNumField;
            }
            set {
                if ((this.CountryNumField.Equals(value) != true)) {
                    this.CountryNumField = value;
                    this.RaisePropertyChanged("CountryNum");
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
        public string CreateDcdUserID {
            get {
                return this.CreateDcdUserIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CreateDcdUserIDField, value) != true)) {
                    this.CreateDcdUserIDField = value;
                    this.RaisePropertyChanged("CreateDcdUserID");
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
        public string CustNumBTName {
            get {
                return this.CustNumBTNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustNumBTNameField, value) != true)) {
                    this.CustNumBTNameField = value;
                    this.RaisePropertyChanged("CustNumBTName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumCustID {
            get {
                return this.CustNumCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustNumCustIDField, value) != true)) {
                    this.CustNumCustIDField = value;
                    this.RaisePropertyChanged("CustNumCustID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustNumName {
            get {
                return this.CustNumNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustNumNameField, value) != true)) {
                    this.CustNumNameField = value;
                    this.RaisePropertyChanged("CustNumName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMailAddress {
            get {
                return this.EMailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.EMailAddressField, value) != true)) {
                    this.EMailAddressField = value;
                    this.RaisePropertyChanged("EMailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExternalID {
            get {
                return this.ExternalIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ExternalIDField, value) != true)) {
                    this.ExternalIDField = value;
                    this.RaisePropertyChanged("ExternalID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FaceBook {
            get {
                return this.FaceBookField;
            }
            set {
                if ((object.ReferenceEquals(this.FaceBookField, value) != true)) {
                    this.FaceBookField = value;
                    this.RaisePropertyChanged("FaceBook");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FaxNum {
            get {
                return this.FaxNumField;
            }
            set {
                if ((object.ReferenceEquals(this.FaxNumField, value) != true)) {
                    this.FaxNumField = value;
                    this.RaisePropertyChanged("FaxNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Func {
            get {
                return this.FuncField;
            }
            set {
                if ((object.ReferenceEquals(this.FuncField, value) != true)) {
                    this.FuncField = value;
                    this.RaisePropertyChanged("Func");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlbFlag {
            get {
                return this.GlbFlagField;
            }
            set {
                if ((this.GlbFlagField.Equals(value) != true)) {
                    this.GlbFlagField = value;
                    this.RaisePropertyChanged("GlbFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlbLink {
            get {
                return this.GlbLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.GlbLinkField, value) != true)) {
                    this.GlbLinkField = value;
                    this.RaisePropertyChanged("GlbLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalLock {
            get {
                return this.GlobalLockField;
            }
            set {
                if ((this.GlobalLockField.Equals(value) != true)) {
                    this.GlobalLockField = value;
                    this.RaisePropertyChanged("GlobalLock");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HomeNum {
            get {
                return this.HomeNumField;
            }
            set {
                if ((object.ReferenceEquals(this.HomeNumField, value) != true)) {
                    this.HomeNumField = value;
                    this.RaisePropertyChanged("HomeNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IM {
            get {
                return this.IMField;
            }
            set {
                if ((object.ReferenceEquals(this.IMField, value) != true)) {
                    this.IMField = value;
                    this.RaisePropertyChanged("IM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Inactive {
            get {
                return this.InactiveField;
            }
            set {
                if ((this.InactiveField.Equals(value) != true)) {
                    this.InactiveField = value;
                    this.RaisePropertyChanged("Inactive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Initials {
            get {
                return this.InitialsField;
            }
            set {
                if ((object.ReferenceEquals(this.InitialsField, value) != true)) {
                    this.InitialsField = value;
                    this.RaisePropertyChanged("Initials");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkedIn {
            get {
                return this.LinkedInField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkedInField, value) != true)) {
                    this.LinkedInField = value;
                    this.RaisePropertyChanged("LinkedIn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MasterConNum {
            get {
                return this.MasterConNumField;
            }
            set {
                if ((this.MasterConNumField.Equals(value) != true)) {
                    this.MasterConNumField = value;
                    this.RaisePropertyChanged("MasterConNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MasterCustNum {
            get {
                return this.MasterCustNumField;
            }
            set {
                if ((this.MasterCustNumField.Equals(value) != true)) {
                    this.MasterCustNumField = value;
                    this.RaisePropertyChanged("MasterCustNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterCustNumBTName {
            get {
                return this.MasterCustNumBTNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterCustNumBTNameField, value) != true)) {
                    this.MasterCustNumBTNameField = value;
                    this.RaisePropertyChanged("MasterCustNumBTName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterCustNumCustID {
            get {
                return this.MasterCustNumCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterCustNumCustIDField, value) != true)) {
                    this.MasterCustNumCustIDField = value;
                    this.RaisePropertyChanged("MasterCustNumCustID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterCustNumName {
            get {
                return this.MasterCustNumNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterCustNumNameField, value) != true)) {
                    this.MasterCustNumNameField = value;
                    this.RaisePropertyChanged("MasterCustNumName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterShipToNum {
            get {
                return this.MasterShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterShipToNumField, value) != true)) {
                    this.MasterShipToNumField = value;
                    this.RaisePropertyChanged("MasterShipToNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiddleName {
            get {
                return this.MiddleNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MiddleNameField, value) != true)) {
                    this.MiddleNameField = value;
                    this.RaisePropertyChanged("MiddleName");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoContact {
            get {
                return this.NoContactField;
            }
            set {
                if ((this.NoContactField.Equals(value) != true)) {
                    this.NoContactField = value;
                    this.RaisePropertyChanged("NoContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PagerNum {
            get {
                return this.PagerNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PagerNumField, value) != true)) {
                    this.PagerNumField = value;
                    this.RaisePropertyChanged("PagerNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PerConAddress {
            get {
                return this.PerConAddressField;
            }
            set {
                if ((this.PerConAddressField.Equals(value) != true)) {
                    this.PerConAddressField = value;
                    this.RaisePropertyChanged("PerConAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PerConID {
            get {
                return this.PerConIDField;
            }
            set {
                if ((this.PerConIDField.Equals(value) != true)) {
                    this.PerConIDField = value;
                    this.RaisePropertyChanged("PerConID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PerConName {
            get {
                return this.PerConNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PerConNameField, value) != true)) {
                    this.PerConNameField = value;
                    this.RaisePropertyChanged("PerConName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNum {
            get {
                return this.PhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneNumField, value) != true)) {
                    this.PhoneNumField = value;
                    this.RaisePropertyChanged("PhoneNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PortalUser {
            get {
                return this.PortalUserField;
            }
            set {
                if ((this.PortalUserField.Equals(value) != true)) {
                    this.PortalUserField = value;
                    this.RaisePropertyChanged("PortalUser");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prefix {
            get {
                return this.PrefixField;
            }
            set {
                if ((object.ReferenceEquals(this.PrefixField, value) != true)) {
                    this.PrefixField = value;
                    this.RaisePropertyChanged("Prefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryBilling {
            get {
                return this.PrimaryBillingField;
            }
            set {
                if ((this.PrimaryBillingField.Equals(value) != true)) {
                    this.PrimaryBillingField = value;
                    this.RaisePropertyChanged("PrimaryBilling");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryPurchasing {
            get {
                return this.PrimaryPurchasingField;
            }
            set {
                if ((this.PrimaryPurchasingField.Equals(value) != true)) {
                    this.PrimaryPurchasingField = value;
                    this.RaisePropertyChanged("PrimaryPurchasing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryShipping {
            get {
                return this.PrimaryShippingField;
            }
            set {
                if ((this.PrimaryShippingField.Equals(value) != true)) {
                    this.PrimaryShippingField = value;
                    this.RaisePropertyChanged("PrimaryShipping");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportsTo {
            get {
                return this.ReportsToField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportsToField, value) != true)) {
                    this.ReportsToField = value;
                    this.RaisePropertyChanged("ReportsTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoleCode {
            get {
                return this.RoleCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoleCodeField, value) != true)) {
                    this.RoleCodeField = value;
                    this.RaisePropertyChanged("RoleCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoleDescription {
            get {
                return this.RoleDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.RoleDescriptionField, value) != true)) {
                    this.RoleDescriptionField = value;
                    this.RaisePropertyChanged("RoleDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SFPortalPassword {
            get {
                return this.SFPortalPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.SFPortalPasswordField, value) != true)) {
                    this.SFPortalPasswordField = value;
                    this.RaisePropertyChanged("SFPortalPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SFUser {
            get {
                return this.SFUserField;
            }
            set {
                if ((this.SFUserField.Equals(value) != true)) {
                    this.SFUserField = value;
                    this.RaisePropertyChanged("SFUser");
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
        public bool ShowInputPrice {
            get {
                return this.ShowInputPriceField;
            }
            set {
                if ((this.ShowInputPriceField.Equals(value) != true)) {
                    this.ShowInputPriceField = value;
                    this.RaisePropertyChanged("ShowInputPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpecialAddress {
            get {
                return this.SpecialAddressField;
            }
            set {
                if ((this.SpecialAddressField.Equals(value) != true)) {
                    this.SpecialAddressField = value;
                    this.RaisePropertyChanged("SpecialAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                if ((object.ReferenceEquals(this.StateField, value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Suffix {
            get {
                return this.SuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.SuffixField, value) != true)) {
                    this.SuffixField = value;
                    this.RaisePropertyChanged("Suffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SyncAddressToPerCon {
            get {
                return this.SyncAddressToPerConField;
            }
            set {
                if ((this.SyncAddressToPerConField.Equals(value) != true)) {
                    this.SyncAddressToPerConField = value;
                    this.RaisePropertyChanged("SyncAddressToPerCon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SyncEmailToPerCon {
            get {
                return this.SyncEmailToPerConField;
            }
            set {
                if ((this.SyncEmailToPerConField.Equals(value) != true)) {
                    this.SyncEmailToPerConField = value;
                    this.RaisePropertyChanged("SyncEmailToPerCon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SyncLinksToPerCon {
            get {
                return this.SyncLinksToPerConField;
            }
            set {
                if ((this.SyncLinksToPerConField.Equals(value) != true)) {
                    this.SyncLinksToPerConField = value;
                    this.RaisePropertyChanged("SyncLinksToPerCon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SyncNameToPerCon {
            get {
                return this.SyncNameToPerConField;
            }
            set {
                if ((this.SyncNameToPerConField.Equals(value) != true)) {
                    this.SyncNameToPerConField = value;
                    this.RaisePropertyChanged("SyncNameToPerCon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SyncPhoneToPerCon {
            get {
                return this.SyncPhoneToPerConField;
            }
            set {
                if ((this.SyncPhoneToPerConField.Equals(value) != true)) {
                    this.SyncPhoneToPerConField = value;
                    this.RaisePropertyChanged("SyncPhoneToPerCon");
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
        public string Twitter {
            get {
                return this.TwitterField;
            }
            set {
                if ((object.ReferenceEquals(this.TwitterField, value) != true)) {
                    this.TwitterField = value;
                    this.RaisePropertyChanged("Twitter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebLink1 {
            get {
                return this.WebLink1Field;
            }
            set {
                if ((object.ReferenceEquals(this.WebLink1Field, value) != true)) {
                    this.WebLink1Field = value;
                    this.RaisePropertyChanged("WebLink1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebLink2 {
            get {
                return this.WebLink2Field;
            }
            set {
                if ((object.ReferenceEquals(this.WebLink2Field, value) != true)) {
                    this.WebLink2Field = value;
                    this.RaisePropertyChanged("WebLink2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebLink3 {
            get {
                return this.WebLink3Field;
            }
            set {
                if ((object.ReferenceEquals(this.WebLink3Field, value) != true)) {
                    this.WebLink3Field = value;
                    this.RaisePropertyChanged("WebLink3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebLink4 {
            get {
                return this.WebLink4Field;
            }
            set {
                if ((object.ReferenceEquals(this.WebLink4Field, value) != true)) {
                    this.WebLink4Field = value;
                    this.RaisePropertyChanged("WebLink4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebLink5 {
            get {
                return this.WebLink5Field;
            }
            set {
                if ((object.ReferenceEquals(this.WebLink5Field, value) != true)) {
                    this.WebLink5Field = value;
                    this.RaisePropertyChanged("WebLink5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebSite {
            get {
                return this.WebSiteField;
            }
            set {
                if ((object.ReferenceEquals(this.WebSiteField, value) != true)) {
                    this.WebSiteField = value;
                    this.RaisePropertyChanged("WebSite");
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
}
