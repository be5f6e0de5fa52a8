namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "ChangeRevNumMasterResponse", WrapperNamespace = "Erp:BO:SalesOrder", IsWrapped = true)]
    public class ChangeRevNumMasterResponse
    {
        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 0)]
        public string cConfigPartMessage;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 1)]
        public string cDeleteComponentsMessage;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 2)]
        public SalesOrderTableset ds;

        public ChangeRevNumMasterResponse()
        {
        }

        public ChangeRevNumMasterResponse(string cConfigPartMessage, string cDeleteComponentsMessage, SalesOrderTableset ds)
        {
            this.cConfigPartMessage = cConfigPartMessage;
            this.cDeleteComponentsMessage = cDeleteComponentsMessage;
            this.ds = ds;
        }
    }
}
