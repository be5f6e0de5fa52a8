namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public class SFGetEnvironmentRequest
    {
        
        private string environmentIDField;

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
    }
}
