namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "Nxtrend.WS")]
    public class SFGetCustCommentResponse
    {

        private string errorMessageField;

        private SFGetCustCommentoutputCustcomment[] arrayCustcommentField;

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

        public SFGetCustCommentoutputCustcomment[] arrayCustcomment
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
