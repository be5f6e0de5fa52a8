namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class SFGetEnvironmentResponse
    {
        
        private string errorMessageField;
        
        private bool validEnvironmentField;
        
        private string environmentNameField;
        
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
        
        public bool validEnvironment
        {
            get
            {
                return this.validEnvironmentField;
            }
            set
            {
                this.validEnvironmentField = value;
            }
        }
        
        public string environmentName
        {
            get
            {
                return this.environmentNameField;
            }
            set
            {
                this.environmentNameField = value;
            }
        }
    }
}
