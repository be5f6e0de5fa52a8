namespace Jalnotec.WIS.Sx.Sx55
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SFGetGenericData.output.Holdcode", Namespace="Nxtrend.WS")]
    public class SFGetGenericDataoutputHoldcode
    {
        
        private int companyNumberField;
        
        private string holdCodeField;
        
        private string holdCodeNameField;
        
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
        
        public string holdCode
        {
            get
            {
                return this.holdCodeField;
            }
            set
            {
                this.holdCodeField = value;
            }
        }
        
        public string holdCodeName
        {
            get
            {
                return this.holdCodeNameField;
            }
            set
            {
                this.holdCodeNameField = value;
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
