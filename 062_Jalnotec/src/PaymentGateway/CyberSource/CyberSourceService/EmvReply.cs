namespace Jalnotec.PaymentGateway.CyberSource.CyberSourceService {

    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class EmvReply {
        
        private string combinedTagsField;
        
        private string chipValidationResultsField;
        
        private string chipValidationTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string combinedTags {
            get {
                return this.combinedTagsField;
            }
            set {
                this.combinedTagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string chipValidationResults {
            get {
                return this.chipValidationResultsField;
            }
            set {
                this.chipValidationResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string chipValidationType {
            get {
                return this.chipValidationTypeField;
            }
            set {
                this.chipValidationTypeField = value;
            }
        }
    }
}
