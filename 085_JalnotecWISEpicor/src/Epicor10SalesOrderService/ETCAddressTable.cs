#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ETCAddressTable", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets", ItemName="ETCAddressRow")]
    [System.SerializableAttribute()]
    public class ETCAddressTable : System.Collections.Generic.List<Jalnotec.WIS.Epicor.Epicor10SalesOrderService.ETCAddressRow> {
    }
}

#pragma warning restore 1591
