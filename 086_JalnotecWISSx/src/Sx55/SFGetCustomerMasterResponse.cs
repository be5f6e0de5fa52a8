namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class SFGetCustomerMasterResponse
{
        
        private string errorMessageField;
        
        private string customerNameField;
        
        private string customerAddress1Field;
        
        private string customerAddress2Field;
        
        private string customerAddress3Field;
        
        private string customerAddress4Field;
        
        private string customerCityField;
        
        private string customerStateField;
        
        private string customerZipCodeField;
        
        private string customerCountryField;
        
        private string defaultShipToField;
        
        private string suspendCodeField;
        
        private string defaultWarehouseField;
        
        private bool poRequiredField;
        
        private string carrierCodeField;
        
        private double arCustomerNumberField;
        
        private string alternateWhseSequenceCodeField;
        
        private string customerClassField;
        
        private string priceListField;
        
        private string productRestrictionField;
        
        private string currencyCodeField;
        
        private string defaultPricingExchangeCodeField;
        
        private string defaultValidationCodeField;
        
        private SFGetCustomerMasteroutputShipto[] arrayShiptoField;
        
        private SFGetCustomerMasteroutputCustcomment[] arrayCustcommentField;
        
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
        
        public string customerName
        {
            get
            {
                return this.customerNameField;
            }
            set
            {
                this.customerNameField = value;
            }
        }
        
        public string customerAddress1
        {
            get
            {
                return this.customerAddress1Field;
            }
            set
            {
                this.customerAddress1Field = value;
            }
        }
        
        public string customerAddress2
        {
            get
            {
                return this.customerAddress2Field;
            }
            set
            {
                this.customerAddress2Field = value;
            }
        }
        
        public string customerAddress3
        {
            get
            {
                return this.customerAddress3Field;
            }
            set
            {
                this.customerAddress3Field = value;
            }
        }
        
        public string customerAddress4
        {
            get
            {
                return this.customerAddress4Field;
            }
            set
            {
                this.customerAddress4Field = value;
            }
        }
        
        public string customerCity
        {
            get
            {
                return this.customerCityField;
            }
            set
            {
                this.customerCityField = value;
            }
        }
        
        public string customerState
        {
            get
            {
                return this.customerStateField;
            }
            set
            {
                this.customerStateField = value;
            }
        }
        
        public string customerZipCode
        {
            get
            {
                return this.customerZipCodeField;
            }
            set
            {
                this.customerZipCodeField = value;
            }
        }
        
        public string customerCountry
        {
            get
            {
                return this.customerCountryField;
            }
            set
            {
                this.customerCountryField = value;
            }
        }
        
        public string defaultShipTo
        {
            get
            {
                return this.defaultShipToField;
            }
            set
            {
                this.defaultShipToField = value;
            }
        }
        
        public string suspendCode
        {
            get
            {
                return this.suspendCodeField;
            }
            set
            {
                this.suspendCodeField = value;
            }
        }
        
        public string defaultWarehouse
        {
            get
            {
                return this.defaultWarehouseField;
            }
            set
            {
                this.defaultWarehouseField = value;
            }
        }
        
        public bool poRequired
        {
            get
            {
                return this.poRequiredField;
            }
            set
            {
                this.poRequiredField = value;
            }
        }
        
        public string carrierCode
        {
            get
            {
                return this.carrierCodeField;
            }
            set
            {
                this.carrierCodeField = value;
            }
        }
        
        public double arCustomerNumber
        {
            get
            {
                return this.arCustomerNumberField;
            }
            set
            {
                this.arCustomerNumberField = value;
            }
        }
        
        public string alternateWhseSequenceCode
        {
            get
            {
                return this.alternateWhseSequenceCodeField;
            }
            set
            {
                this.alternateWhseSequenceCodeField = value;
            }
        }
        
        public string customerClass
        {
            get
            {
                return this.customerClassField;
            }
            set
            {
                this.customerClassField = value;
            }
        }
        
        public string priceList
        {
            get
            {
                return this.priceListField;
            }
            set
            {
                this.priceListField = value;
            }
        }
        
        public string productRestriction
        {
            get
            {
                return this.productRestrictionField;
            }
            set
            {
                this.productRestrictionField = value;
            }
        }
        
        public string currencyCode
        {
            get
            {
                return this.currencyCodeField;
            }
            set
            {
                this.currencyCodeField = value;
            }
        }
        
        public string defaultPricingExchangeCode
        {
            get
            {
                return this.defaultPricingExchangeCodeField;
            }
            set
            {
                this.defaultPricingExchangeCodeField = value;
            }
        }
        
        public string defaultValidationCode
        {
            get
            {
                return this.defaultValidationCodeField;
            }
            set
            {
                this.defaultValidationCodeField = value;
            }
        }
        
        public SFGetCustomerMasteroutputShipto[] arrayShipto
        {
            get
            {
                return this.arrayShiptoField;
            }
            set
            {
                this.arrayShiptoField = value;
            }
        }
        
        public SFGetCustomerMasteroutputCustcomment[] arrayCustcomment
        {
            get
            {
                return this.arrayCustcommentField;
            }
            set
            {
                this.arrayCustcommentField = value;
            }
        }
}
}
