#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SOEntryUIParamsRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public class SOEntryUIParamsRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CCAllowSalesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CCEnableAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CCEnableCSCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CalcQtysPreferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableICPOSugToolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalizationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrjAllowWBSPhaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SOReadyToCalcDfltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuppressSOMakeDirWrnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseTerritorySecurityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CCAllowSales {
            get {
                return this.CCAllowSalesField;
            }
            set {
                if ((this.CCAllowSalesField.Equals(value) != true)) {
                    this.CCAllowSalesField = value;
                    this.RaisePropertyChanged("CCAllowSales");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CCEnableAddress {
            get {
                return this.CCEnableAddressField;
            }
            set {
                if ((this.CCEnableAddressField.Equals(value) != true)) {
                    this.CCEnableAddressField = value;
                    this.RaisePropertyChanged("CCEnableAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CCEnableCSC {
            get {
                return this.CCEnableCSCField;
            }
            set {
                if ((this.CCEnableCSCField.Equals(value) != true)) {
                    this.CCEnableCSCField = value;
                    this.RaisePropertyChanged("CCEnableCSC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CalcQtysPreference {
            get {
                return this.CalcQtysPreferenceField;
            }
            set {
                if ((this.CalcQtysPreferenceField.Equals(value) != true)) {
                    this.CalcQtysPreferenceField = value;
                    this.RaisePropertyChanged("CalcQtysPreference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableICPOSugTool {
            get {
                return this.EnableICPOSugToolField;
            }
            set {
                if ((this.EnableICPOSugToolField.Equals(value) != true)) {
                    this.EnableICPOSugToolField = value;
                    this.RaisePropertyChanged("EnableICPOSugTool");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Localization {
            get {
                return this.LocalizationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalizationField, value) != true)) {
                    this.LocalizationField = value;
                    this.RaisePropertyChanged("Localization");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrjAllowWBSPhase {
            get {
                return this.PrjAllowWBSPhaseField;
            }
            set {
                if ((this.PrjAllowWBSPhaseField.Equals(value) != true)) {
                    this.PrjAllowWBSPhaseField = value;
                    this.RaisePropertyChanged("PrjAllowWBSPhase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SOReadyToCalcDflt {
            get {
                return this.SOReadyToCalcDfltField;
            }
            set {
                if ((this.SOReadyToCalcDfltField.Equals(value) != true)) {
                    this.SOReadyToCalcDfltField = value;
                    this.RaisePropertyChanged("SOReadyToCalcDflt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SuppressSOMakeDirWrn {
            get {
                return this.SuppressSOMakeDirWrnField;
            }
            set {
                if ((this.SuppressSOMakeDirWrnField.Equals(value) != true)) {
                    this.SuppressSOMakeDirWrnField = value;
                    this.RaisePropertyChanged("SuppressSOMakeDirWrn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseTerritorySecurity {
            get {
                return this.UseTerritorySecurityField;
            }
            set {
                if ((this.UseTerritorySecurityField.Equals(value) != true)) {
                    this.UseTerritorySecurityField = value;
                    this.RaisePropertyChanged("UseTerritorySecurity");
                }
            }
        }
    }
}

#pragma warning restore 1591
