namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SelectedSerialNumbersRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class SelectedSerialNumbersRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeselectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KBLbrActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KBLbrActionDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KitWhseListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PassedInspectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreDeselectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreventDeselectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RawSerialNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonCodeDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonCodeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SNBaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SNPrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScrappedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScrappedReasonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid SourceRowIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VoidedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XRefPartNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XRefPartTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string poLinkValuesField;
        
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
        public bool Deselected {
            get {
                return this.DeselectedField;
            }
            set {
                if ((this.DeselectedField.Equals(value) != true)) {
                    this.DeselectedField = value;
                    this.RaisePropertyChanged("Deselected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KBLbrAction {
            get {
                return this.KBLbrActionField;
            }
            set {
                if ((this.KBLbrActionField.Equals(value) != true)) {
                    this.KBLbrActionField = value;
                    this.RaisePropertyChanged("KBLbrAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KBLbrActionDesc {
            get {
                return this.KBLbrActionDescField;
            }
            set {
                if ((object.ReferenceEquals(this.KBLbrActionDescField, value) != true)) {
                    this.KBLbrActionDescField = value;
                    this.RaisePropertyChanged("KBLbrActionDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KitWhseList {
            get {
                return this.KitWhseListField;
            }
            set {
                if ((object.ReferenceEquals(this.KitWhseListField, value) != true)) {
                    this.KitWhseListField = value;
                    this.RaisePropertyChanged("KitWhseList");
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
        public bool PassedInspection {
            get {
                return this.PassedInspectionField;
            }
            set {
                if ((this.PassedInspectionField.Equals(value) != true)) {
                    this.PassedInspectionField = value;
                    this.RaisePropertyChanged("PassedInspection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreDeselected {
            get {
                return this.PreDeselectedField;
            }
            set {
                if ((this.PreDeselectedField.Equals(value) != true)) {
                    this.PreDeselectedField = value;
                    this.RaisePropertyChanged("PreDeselected");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreventDeselect {
            get {
                return this.PreventDeselectField;
            }
            set {
                if ((this.PreventDeselectField.Equals(value) != true)) {
                    this.PreventDeselectField = value;
                    this.RaisePropertyChanged("PreventDeselect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RawSerialNum {
            get {
                return this.RawSerialNumField;
            }
            set {
                if ((object.ReferenceEquals(this.RawSerialNumField, value) != true)) {
                    this.RawSerialNumField = value;
                    this.RaisePropertyChanged("RawSerialNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonCodeDesc {
            get {
                return this.ReasonCodeDescField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonCodeDescField, value) != true)) {
                    this.ReasonCodeDescField = value;
                    this.RaisePropertyChanged("ReasonCodeDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReasonCodeType {
            get {
                return this.ReasonCodeTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonCodeTypeField, value) != true)) {
                    this.ReasonCodeTypeField = value;
                    this.RaisePropertyChanged("ReasonCodeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceField, value) != true)) {
                    this.ReferenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SNBaseNumber {
            get {
                return this.SNBaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SNBaseNumberField, value) != true)) {
                    this.SNBaseNumberField = value;
                    this.RaisePropertyChanged("SNBaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SNPrefix {
            get {
                return this.SNPrefixField;
            }
            set {
                if ((object.ReferenceEquals(this.SNPrefixField, value) != true)) {
                    this.SNPrefixField = value;
                    this.RaisePropertyChanged("SNPrefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Scrapped {
            get {
                return this.ScrappedField;
            }
            set {
                if ((this.ScrappedField.Equals(value) != true)) {
                    this.ScrappedField = value;
                    this.RaisePropertyChanged("Scrapped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScrappedReasonCode {
            get {
                return this.ScrappedReasonCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ScrappedReasonCodeField, value) != true)) {
                    this.ScrappedReasonCodeField = value;
                    this.RaisePropertyChanged("ScrappedReasonCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialNumberField, value) != true)) {
                    this.SerialNumberField = value;
                    this.RaisePropertyChanged("SerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SourceRowID {
            get {
                return this.SourceRowIDField;
            }
            set {
                if ((this.SourceRowIDField.Equals(value) != true)) {
                    this.SourceRowIDField = value;
                    this.RaisePropertyChanged("SourceRowID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransType {
            get {
                return this.TransTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TransTypeField, value) != true)) {
                    this.TransTypeField = value;
                    this.RaisePropertyChanged("TransType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Voided {
            get {
                return this.VoidedField;
            }
            set {
                if ((this.VoidedField.Equals(value) != true)) {
                    this.VoidedField = value;
                    this.RaisePropertyChanged("Voided");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XRefPartNum {
            get {
                return this.XRefPartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.XRefPartNumField, value) != true)) {
                    this.XRefPartNumField = value;
                    this.RaisePropertyChanged("XRefPartNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XRefPartType {
            get {
                return this.XRefPartTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.XRefPartTypeField, value) != true)) {
                    this.XRefPartTypeField = value;
                    this.RaisePropertyChanged("XRefPartType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string poLinkValues {
            get {
                return this.poLinkValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.poLinkValuesField, value) != true)) {
                    this.poLinkValuesField = value;
                    this.RaisePropertyChanged("poLinkValues");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaxConnectStatusRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class TaxConnectStatusRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ETCOfflineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TCStatusField;
        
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
        public bool ETCOffline {
            get {
                return this.ETCOfflineField;
            }
            set {
                if ((this.ETCOfflineField.Equals(value) != true)) {
                    this.ETCOfflineField = value;
                    this.RaisePropertyChanged("ETCOffline");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMessageField, value) != true)) {
                    this.ErrorMessageField = value;
                    this.RaisePropertyChanged("ErrorMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TCStatus {
            get {
                return this.TCStatusField;
            }
            set {
                if ((this.TCStatusField.Equals(value) != true)) {
                    this.TCStatusField = value;
                    this.RaisePropertyChanged("TCStatus");
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveOTSParamsRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class SaveOTSParamsRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSAddress3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OTSCountryNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OTSCustSavedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSFaxNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OTSOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSPhoneNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSResaleIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSSaveAsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSSaveCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OTSSavedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSTaxRegionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSZIPField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSAddress1 {
            get {
                return this.OTSAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.OTSAddress1Field, value) != true)) {
                    this.OTSAddress1Field = value;
                    this.RaisePropertyChanged("OTSAddress1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSAddress2 {
            get {
                return this.OTSAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OTSAddress2Field, value) != true)) {
                    this.OTSAddress2Field = value;
                    this.RaisePropertyChanged("OTSAddress2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSAddress3 {
            get {
                return this.OTSAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.OTSAddress3Field, value) != true)) {
                    this.OTSAddress3Field = value;
                    this.RaisePropertyChanged("OTSAddress3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSCity {
            get {
                return this.OTSCityField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSCityField, value) != true)) {
                    this.OTSCityField = value;
                    this.RaisePropertyChanged("OTSCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSContact {
            get {
                return this.OTSContactField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSContactField, value) != true)) {
                    this.OTSContactField = value;
                    this.RaisePropertyChanged("OTSContact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OTSCountryNum {
            get {
                return this.OTSCountryNumField;
            }
            set {
                if ((this.OTSCountryNumField.Equals(value) != true)) {
                    this.OTSCountryNumField = value;
                    this.RaisePropertyChanged("OTSCountryNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OTSCustSaved {
            get {
                return this.OTSCustSavedField;
            }
            set {
                if ((this.OTSCustSavedField.Equals(value) != true)) {
                    this.OTSCustSavedField = value;
                    this.RaisePropertyChanged("OTSCustSaved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSFaxNum {
            get {
                return this.OTSFaxNumField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSFaxNumField, value) != true)) {
                    this.OTSFaxNumField = value;
                    this.RaisePropertyChanged("OTSFaxNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSName {
            get {
                return this.OTSNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSNameField, value) != true)) {
                    this.OTSNameField = value;
                    this.RaisePropertyChanged("OTSName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OTSOverride {
            get {
                return this.OTSOverrideField;
            }
            set {
                if ((this.OTSOverrideField.Equals(value) != true)) {
                    this.OTSOverrideField = value;
                    this.RaisePropertyChanged("OTSOverride");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSPhoneNum {
            get {
                return this.OTSPhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSPhoneNumField, value) != true)) {
                    this.OTSPhoneNumField = value;
                    this.RaisePropertyChanged("OTSPhoneNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSResaleID {
            get {
                return this.OTSResaleIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSResaleIDField, value) != true)) {
                    this.OTSResaleIDField = value;
                    this.RaisePropertyChanged("OTSResaleID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSSaveAs {
            get {
                return this.OTSSaveAsField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSSaveAsField, value) != true)) {
                    this.OTSSaveAsField = value;
                    this.RaisePropertyChanged("OTSSaveAs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSSaveCustID {
            get {
                return this.OTSSaveCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSSaveCustIDField, value) != true)) {
                    this.OTSSaveCustIDField = value;
                    this.RaisePropertyChanged("OTSSaveCustID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OTSSaved {
            get {
                return this.OTSSavedField;
            }
            set {
                if ((this.OTSSavedField.Equals(value) != true)) {
                    this.OTSSavedField = value;
                    this.RaisePropertyChanged("OTSSaved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSShipToNum {
            get {
                return this.OTSShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSShipToNumField, value) != true)) {
                    this.OTSShipToNumField = value;
                    this.RaisePropertyChanged("OTSShipToNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSState {
            get {
                return this.OTSStateField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSStateField, value) != true)) {
                    this.OTSStateField = value;
                    this.RaisePropertyChanged("OTSState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSTaxRegionCode {
            get {
                return this.OTSTaxRegionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSTaxRegionCodeField, value) != true)) {
                    this.OTSTaxRegionCodeField = value;
                    this.RaisePropertyChanged("OTSTaxRegionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSZIP {
            get {
                return this.OTSZIPField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSZIPField, value) != true)) {
                    this.OTSZIPField = value;
                    this.RaisePropertyChanged("OTSZIP");
                }
            }
        }
    }
}
