namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SFGetGenericData.output.Freightrate", Namespace="Nxtrend.WS")]
    public class SFGetGenericDataoutputFreightrate
    {
        
        private int companyNumberField;
        
        private string freightMethodField;
        
        private string carrierCodeField;
        
        private string currencyCodeField;
        
        private string zoneCodeField;
        
        private string warehouseIDField;
        
        private double totalWeightField;
        
        private double totalValueField;
        
        private double freightChargeAmountField;
        
        private string extraDataField;
        
        public int companyNumber
        {
            get
            {
                return this.companyNumberField;
            }
            set
            {
                this.companyNumberField = value;
            }
        }
        
        public string freightMethod
        {
            get
            {
                return this.freightMethodField;
            }
            set
            {
                this.freightMethodField = value;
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
        
        public string zoneCode
        {
            get
            {
                return this.zoneCodeField;
            }
            set
            {
                this.zoneCodeField = value;
            }
        }
        
        public string warehouseID
        {
            get
            {
                return this.warehouseIDField;
            }
            set
            {
                this.warehouseIDField = value;
            }
        }
        
        public double totalWeight
        {
            get
            {
                return this.totalWeightField;
            }
            set
            {
                this.totalWeightField = value;
            }
        }
        
        public double totalValue
        {
            get
            {
                return this.totalValueField;
            }
            set
            {
                this.totalValueField = value;
            }
        }
        
        public double freightChargeAmount
        {
            get
            {
                return this.freightChargeAmountField;
            }
            set
            {
                this.freightChargeAmountField = value;
            }
        }
        
        public string extraData
        {
            get
            {
                return this.extraDataField;
            }
            set
            {
                this.extraDataField = value;
            }
        }
    }
}
