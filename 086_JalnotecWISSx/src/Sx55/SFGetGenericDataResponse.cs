namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class SFGetGenericDataResponse
    {
        
        private string errorMessageField;
        
        private SFGetGenericDataoutputCompany[] arrayCompanyField;
        
        private SFGetGenericDataoutputWhse[] arrayWhseField;
        
        private SFGetGenericDataoutputCountry[] arrayCountryField;
        
        private SFGetGenericDataoutputState[] arrayStateField;
        
        private SFGetGenericDataoutputCarriercode[] arrayCarriercodeField;
        
        private SFGetGenericDataoutputPaymentcode[] arrayPaymentcodeField;
        
        private SFGetGenericDataoutputHoldcode[] arrayHoldcodeField;
        
        private SFGetGenericDataoutputCorporategroup[] arrayCorporategroupField;
        
        private SFGetGenericDataoutputFreightrate[] arrayFreightrateField;
        
        private SFGetGenericDataoutputPostalzone[] arrayPostalzoneField;
        
        private SFGetGenericDataoutputAlternatewhse[] arrayAlternatewhseField;
        
        private SFGetGenericDataoutputCurrencycode[] arrayCurrencycodeField;
        
        public string errorMessage
        {
            get
            {
                return this.errorMessageField;
            }
            set
            {
                this.errorMessageField = value;
            }
        }
        
        public SFGetGenericDataoutputCompany[] arrayCompany
        {
            get
            {
                return this.arrayCompanyField;
            }
            set
            {
                this.arrayCompanyField = value;
            }
        }
        
        public SFGetGenericDataoutputWhse[] arrayWhse
        {
            get
            {
                return this.arrayWhseField;
            }
            set
            {
                this.arrayWhseField = value;
            }
        }
        
        public SFGetGenericDataoutputCountry[] arrayCountry
        {
            get
            {
                return this.arrayCountryField;
            }
            set
            {
                this.arrayCountryField = value;
            }
        }
        
        public SFGetGenericDataoutputState[] arrayState
        {
            get
            {
                return this.arrayStateField;
            }
            set
            {
                this.arrayStateField = value;
            }
        }
        
        public SFGetGenericDataoutputCarriercode[] arrayCarriercode
        {
            get
            {
                return this.arrayCarriercodeField;
            }
            set
            {
                this.arrayCarriercodeField = value;
            }
        }
        
        public SFGetGenericDataoutputPaymentcode[] arrayPaymentcode
        {
            get
            {
                return this.arrayPaymentcodeField;
            }
            set
            {
                this.arrayPaymentcodeField = value;
            }
        }
        
        public SFGetGenericDataoutputHoldcode[] arrayHoldcode
        {
            get
            {
                return this.arrayHoldcodeField;
            }
            set
            {
                this.arrayHoldcodeField = value;
            }
        }
        
        public SFGetGenericDataoutputCorporategroup[] arrayCorporategroup
        {
            get
            {
                return this.arrayCorporategroupField;
            }
            set
            {
                this.arrayCorporategroupField = value;
            }
        }
        
        public SFGetGenericDataoutputFreightrate[] arrayFreightrate
        {
            get
            {
                return this.arrayFreightrateField;
            }
            set
            {
                this.arrayFreightrateField = value;
            }
        }
        
        public SFGetGenericDataoutputPostalzone[] arrayPostalzone
        {
            get
            {
                return this.arrayPostalzoneField;
            }
            set
            {
                this.arrayPostalzoneField = value;
            }
        }
        
        public SFGetGenericDataoutputAlternatewhse[] arrayAlternatewhse
        {
            get
            {
                return this.arrayAlternatewhseField;
            }
            set
            {
                this.arrayAlternatewhseField = value;
            }
        }
        
        public SFGetGenericDataoutputCurrencycode[] arrayCurrencycode
        {
            get
            {
                return this.arrayCurrencycodeField;
            }
            set
            {
                this.arrayCurrencycodeField = value;
            }
        }
    }
}
