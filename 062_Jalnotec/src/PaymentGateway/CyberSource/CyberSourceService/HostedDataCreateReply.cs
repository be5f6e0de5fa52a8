namespace Jalnotec.PaymentGateway.CyberSource.CyberSourceService {

    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class HostedDataCreateReply {
        
        private string responseMessageField;
        
        private string reasonCodeField;
        
        private string cardAccountNumberTokenField;
        
        private string customerIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string responseMessage {
            get {
                return this.responseMessageField;
            }
            set {
                this.responseMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string reasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string cardAccountNumberToken {
            get {
                return this.cardAccountNumberTokenField;
            }
            set {
                this.cardAccountNumberTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string customerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }
    }
}
