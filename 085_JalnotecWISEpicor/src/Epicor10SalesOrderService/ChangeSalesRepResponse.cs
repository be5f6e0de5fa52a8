namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "ChangeSalesRepResponse", WrapperNamespace = "Erp:BO:SalesOrder", IsWrapped = true)]
    public class ChangeSalesRepResponse
    {
        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 0)]
        public decimal dRepRate;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 1)]
        public int iRepSplit;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 2)]
        public string cRepName;

        public ChangeSalesRepResponse()
        {
        }

        public ChangeSalesRepResponse(decimal dRepRate, int iRepSplit, string cRepName)
        {
            this.dRepRate = dRepRate;
            this.iRepSplit = iRepSplit;
            this.cRepName = cRepName;
        }
    }
}
