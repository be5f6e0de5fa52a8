#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="SaveOTSParamsTable", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets", ItemName="SaveOTSParamsRow")]
    [System.SerializableAttribute()]
    public class SaveOTSParamsTable : System.Collections.Generic.List<Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SaveOTSParamsRow> {
    }
}

#pragma warning restore 1591
