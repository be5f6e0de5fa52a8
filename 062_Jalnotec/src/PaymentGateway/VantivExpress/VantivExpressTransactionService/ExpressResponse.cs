namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Response))]
    public abstract class ExpressResponse {
        
        private string expressResponseCodeField;
        
        private string expressResponseMessageField;
        
        private string expressTransactionDateField;
        
        private string expressTransactionTimeField;
        
        private string expressTransactionTimezoneField;

        private ExtendedParameters[] extendedParametersField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ExpressResponseCode {
            get {
                return this.expressResponseCodeField;
            }
            set {
                this.expressResponseCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ExpressResponseMessage {
            get {
                return this.expressResponseMessageField;
            }
            set {
                this.expressResponseMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ExpressTransactionDate {
            get {
                return this.expressTransactionDateField;
            }
            set {
                this.expressTransactionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ExpressTransactionTime {
            get {
                return this.expressTransactionTimeField;
            }
            set {
                this.expressTransactionTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ExpressTransactionTimezone {
            get {
                return this.expressTransactionTimezoneField;
            }
            set {
                this.expressTransactionTimezoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] ExtendedParameters {
            get {
                return this.extendedParametersField;
            }
            set {
                this.extendedParametersField = value;
            }
        }
    }
}
