namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SFGetGenericData.output.Carriercode", Namespace = "Nxtrend.WS")]
    public class SFGetGenericDataoutputCarriercode
    {
        private int companyNumberField;

        private string carrierCodeField;

        private string carrierCodeNameField;

        private string preventWebUsageField;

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

        public string carrierCodeName
        {
            get
            {
                return this.carrierCodeNameField;
            }
            set
            {
                this.carrierCodeNameField = value;
            }
        }

        public string preventWebUsage
        {
            get
            {
                return this.preventWebUsageField;
            }
            set
            {
                this.preventWebUsageField = value;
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
