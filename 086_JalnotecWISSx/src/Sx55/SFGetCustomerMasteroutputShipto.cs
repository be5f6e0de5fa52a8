namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SFGetCustomerMaster.output.Shipto", Namespace="Nxtrend.WS")]
    public class SFGetCustomerMasteroutputShipto
{
        
        private double customerNumberField;
        
        private string shipToNumberField;
        
        private string shipToNameField;
        
        private string shipToAddress1Field;
        
        private string shipToAddress2Field;
        
        private string shipToAddress3Field;
        
        private string shipToAddress4Field;
        
        private string shipToCityField;
        
        private string shipToStateField;
        
        private string shipToZipCodeField;
        
        private string shipToPhoneNumberField;
        
        private string notesFlagField;
        
        private string sortFieldField;
        
        private string shipToContactField;
        
        private string shipToCountryCodeField;
        
        private string shipToWarehouseField;
        
        private string shipViaTypeField;
        
        private string warehouseSequenceCodeField;
        
        private string productRestrictionField;
        
        public double customerNumber
        {
            get
            {
                return this.customerNumberField;
            }
            set
            {
                this.customerNumberField = value;
            }
        }
        
        public string shipToNumber
        {
            get
            {
                return this.shipToNumberField;
            }
            set
            {
                this.shipToNumberField = value;
            }
        }
        
        public string shipToName
        {
            get
            {
                return this.shipToNameField;
            }
            set
            {
                this.shipToNameField = value;
            }
        }
        
        public string shipToAddress1
        {
            get
            {
                return this.shipToAddress1Field;
            }
            set
            {
                this.shipToAddress1Field = value;
            }
        }
        
        public string shipToAddress2
        {
            get
            {
                return this.shipToAddress2Field;
            }
            set
            {
                this.shipToAddress2Field = value;
            }
        }
        
        public string shipToAddress3
        {
            get
            {
                return this.shipToAddress3Field;
            }
            set
            {
                this.shipToAddress3Field = value;
            }
        }
        
        public string shipToAddress4
        {
            get
            {
                return this.shipToAddress4Field;
            }
            set
            {
                this.shipToAddress4Field = value;
            }
        }
        
        public string shipToCity
        {
            get
            {
                return this.shipToCityField;
            }
            set
            {
                this.shipToCityField = value;
            }
        }
        
        public string shipToState
        {
            get
            {
                return this.shipToStateField;
            }
            set
            {
                this.shipToStateField = value;
            }
        }
        
        public string shipToZipCode
        {
            get
            {
                return this.shipToZipCodeField;
            }
            set
            {
                this.shipToZipCodeField = value;
            }
        }
        
        public string shipToPhoneNumber
        {
            get
            {
                return this.shipToPhoneNumberField;
            }
            set
            {
                this.shipToPhoneNumberField = value;
            }
        }
        
        public string notesFlag
        {
            get
            {
                return this.notesFlagField;
            }
            set
            {
                this.notesFlagField = value;
            }
        }
        
        public string sortField
        {
            get
            {
                return this.sortFieldField;
            }
            set
            {
                this.sortFieldField = value;
            }
        }
        
        public string shipToContact
        {
            get
            {
                return this.shipToContactField;
            }
            set
            {
                this.shipToContactField = value;
            }
        }
        
        public string shipToCountryCode
        {
            get
            {
                return this.shipToCountryCodeField;
            }
            set
            {
                this.shipToCountryCodeField = value;
            }
        }
        
        public string shipToWarehouse
        {
            get
            {
                return this.shipToWarehouseField;
            }
            set
            {
                this.shipToWarehouseField = value;
            }
        }
        
        public string shipViaType
        {
            get
            {
                return this.shipViaTypeField;
            }
            set
            {
                this.shipViaTypeField = value;
            }
        }
        
        public string warehouseSequenceCode
        {
            get
            {
                return this.warehouseSequenceCodeField;
            }
            set
            {
                this.warehouseSequenceCodeField = value;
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
    }
}
