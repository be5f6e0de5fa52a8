namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SFGetGenericData.output.Whse", Namespace="Nxtrend.WS")]
    public class SFGetGenericDataoutputWhse
    {
        
        private int companyNumberField;
        
        private string warehouseIDField;
        
        private string warehouseNameField;
        
        private string warehousePricingLevelField;
        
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
        
        public string warehouseName
        {
            get
            {
                return this.warehouseNameField;
            }
            set
            {
                this.warehouseNameField = value;
            }
        }
        
        public string warehousePricingLevel
        {
            get
            {
                return this.warehousePricingLevelField;
            }
            set
            {
                this.warehousePricingLevelField = value;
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
