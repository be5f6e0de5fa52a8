namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccrualSyncRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReversalRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ARBillingSyncRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(APInvoiceSyncRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RollbackRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransactionExistsRequestType))]
    public class TaxSynchronizationRequestType {
    }
}
