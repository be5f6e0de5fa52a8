namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public class DeleteRequestType : TaxSynchronizationRequestType {
        
        private string transactionIdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string transactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
    }
}
