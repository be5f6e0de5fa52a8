namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SFGetGenericData.output.Paymentcode", Namespace="Nxtrend.WS")]
    public class SFGetGenericDataoutputPaymentcode
    {
        
        private int companyNumberField;
        
        private string paymentCodeField;
        
        private string paymentCodeNameField;
        
        private string cvv2RequiredField;
        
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
        
        public string paymentCode
        {
            get
            {
                return this.paymentCodeField;
            }
            set
            {
                this.paymentCodeField = value;
            }
        }
        
        public string paymentCodeName
        {
            get
            {
                return this.paymentCodeNameField;
            }
            set
            {
                this.paymentCodeNameField = value;
            }
        }
        
        public string cvv2Required
        {
            get
            {
                return this.cvv2RequiredField;
            }
            set
            {
                this.cvv2RequiredField = value;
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
