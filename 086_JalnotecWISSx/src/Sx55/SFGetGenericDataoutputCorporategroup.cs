namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SFGetGenericData.output.Corporategroup", Namespace = "Nxtrend.WS")]
    public class SFGetGenericDataoutputCorporategroup
    {

        private int companyNumberField;

        private string corporateGroupIDField;

        private string corporateGroupDescriptionField;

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

        public string corporateGroupID
        {
            get
            {
                return this.corporateGroupIDField;
            }
            set
            {
                this.corporateGroupIDField = value;
            }
        }

        public string corporateGroupDescription
        {
            get
            {
                return this.corporateGroupDescriptionField;
            }
            set
            {
                this.corporateGroupDescriptionField = value;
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
