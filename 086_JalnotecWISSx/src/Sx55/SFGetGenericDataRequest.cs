namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class SFGetGenericDataRequest
    {
        
        private string environmentIDField;
        
        private string getCompaniesField;
        
        private string getWarehouesField;
        
        private string getCountriesField;
        
        private string getStatesField;
        
        private string getCarrierCodesField;
        
        private string getPaymentCodesField;
        
        private string getHoldCodesField;
        
        private string getCorporateGroupsField;
        
        private string getFreightRatesField;
        
        private string getPostalZonesField;
        
        private string getAlternateWarehousesField;
        
        private string getCurrencyCodesField;
        
        public string environmentID
        {
            get
            {
                return this.environmentIDField;
            }
            set
            {
                this.environmentIDField = value;
            }
        }
        
        public string getCompanies
        {
            get
            {
                return this.getCompaniesField;
            }
            set
            {
                this.getCompaniesField = value;
            }
        }
        
        public string getWarehoues
        {
            get
            {
                return this.getWarehouesField;
            }
            set
            {
                this.getWarehouesField = value;
            }
        }
        
        public string getCountries
        {
            get
            {
                return this.getCountriesField;
            }
            set
            {
                this.getCountriesField = value;
            }
        }
        
        public string getStates
        {
            get
            {
                return this.getStatesField;
            }
            set
            {
                this.getStatesField = value;
            }
        }
        
        public string getCarrierCodes
        {
            get
            {
                return this.getCarrierCodesField;
            }
            set
            {
                this.getCarrierCodesField = value;
            }
        }
        
        public string getPaymentCodes
        {
            get
            {
                return this.getPaymentCodesField;
            }
            set
            {
                this.getPaymentCodesField = value;
            }
        }
        
        public string getHoldCodes
        {
            get
            {
                return this.getHoldCodesField;
            }
            set
            {
                this.getHoldCodesField = value;
            }
        }
        
        public string getCorporateGroups
        {
            get
            {
                return this.getCorporateGroupsField;
            }
            set
            {
                this.getCorporateGroupsField = value;
            }
        }
        
        public string getFreightRates
        {
            get
            {
                return this.getFreightRatesField;
            }
            set
            {
                this.getFreightRatesField = value;
            }
        }
        
        public string getPostalZones
        {
            get
            {
                return this.getPostalZonesField;
            }
            set
            {
                this.getPostalZonesField = value;
            }
        }
        
        public string getAlternateWarehouses
        {
            get
            {
                return this.getAlternateWarehousesField;
            }
            set
            {
                this.getAlternateWarehousesField = value;
            }
        }
        
        public string getCurrencyCodes
        {
            get
            {
                return this.getCurrencyCodesField;
            }
            set
            {
                this.getCurrencyCodesField = value;
            }
        }
    }
}
