namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SFGetGenericData.output.State", Namespace="Nxtrend.WS")]
    public class SFGetGenericDataoutputState
    {
        
        private int companyNumberField;
        
        private string stateIDField;
        
        private string stateNameField;
        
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
        
        public string stateID
        {
            get
            {
                return this.stateIDField;
            }
            set
            {
                this.stateIDField = value;
            }
        }
        
        public string stateName
        {
            get
            {
                return this.stateNameField;
            }
            set
            {
                this.stateNameField = value;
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
