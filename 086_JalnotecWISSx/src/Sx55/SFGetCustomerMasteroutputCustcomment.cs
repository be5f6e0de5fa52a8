namespace Jalnotec.WIS.Sx.Sx55
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SFGetCustomerMaster.output.Custcomment", Namespace="Nxtrend.WS")]
    public class SFGetCustomerMasteroutputCustcomment
{
        
        private string commentTypeField;
        
        private double customerNumberField;
        
        private string shipToNumberField;
        
        private int sequenceNumberField;
        
        private string commentTextField;
        
        private NxtDate poPrintDateField;
        
        private NxtDate reviewDateField;
        
        private string commentCodeField;
        
        private string commentPrintCodeField;
        
        public string commentType
        {
            get
            {
                return this.commentTypeField;
            }
            set
            {
                this.commentTypeField = value;
            }
        }
        
        public double customerNumber
        {
            get
            {
                return this.customerNumberField;
            }
            set
            {
                this.customerNumberField = value;
            }
        }
        
        public string shipToNumber
        {
            get
            {
                return this.shipToNumberField;
            }
            set
            {
                this.shipToNumberField = value;
            }
        }
        
        public int sequenceNumber
        {
            get
            {
                return this.sequenceNumberField;
            }
            set
            {
                this.sequenceNumberField = value;
            }
        }
        
        public string commentText
        {
            get
            {
                return this.commentTextField;
            }
            set
            {
                this.commentTextField = value;
            }
        }
        
        public NxtDate poPrintDate
        {
            get
            {
                return this.poPrintDateField;
            }
            set
            {
                this.poPrintDateField = value;
            }
        }
        
        public NxtDate reviewDate
        {
            get
            {
                return this.reviewDateField;
            }
            set
            {
                this.reviewDateField = value;
            }
        }
        
        public string commentCode
        {
            get
            {
                return this.commentCodeField;
            }
            set
            {
                this.commentCodeField = value;
            }
        }
        
        public string commentPrintCode
        {
            get
            {
                return this.commentPrintCodeField;
            }
            set
            {
                this.commentPrintCodeField = value;
            }
        }
    }
}
