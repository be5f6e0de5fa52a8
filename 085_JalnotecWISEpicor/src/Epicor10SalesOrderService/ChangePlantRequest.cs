namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "ChangePlant", WrapperNamespace = "Erp:BO:SalesOrder", IsWrapped = true)]
    public class ChangePlantRequest
    {
        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 0)]
        public string ProposedPlant;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 1)]
        public SalesOrderTableset ds;

        public ChangePlantRequest()
        {
        }

        public ChangePlantRequest(string ProposedPlant, SalesOrderTableset ds)
        {
            this.ProposedPlant = ProposedPlant;
            this.ds = ds;
        }
    }
}
