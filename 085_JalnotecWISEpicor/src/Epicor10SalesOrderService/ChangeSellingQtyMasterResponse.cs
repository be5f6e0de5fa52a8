namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "ChangeSellingQtyMasterResponse", WrapperNamespace = "Erp:BO:SalesOrder", IsWrapped = true)]
    public class ChangeSellingQtyMasterResponse
    {
        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 0)]
        public SalesOrderTableset ds;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 1)]
        public string pcMessage;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 2)]
        public string pcNeqQtyAction;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 3)]
        public string opWarningMsg;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 4)]
        public string cSellingQuantityChangedMsgText;

        public ChangeSellingQtyMasterResponse()
        {
        }

        public ChangeSellingQtyMasterResponse(
            SalesOrderTableset ds,
            string pcMessage,
            string pcNeqQtyAction,
            string opWarningMsg,
            string cSellingQuantityChangedMsgText)
        {
            this.ds = ds;
            this.pcMessage = pcMessage;
            this.pcNeqQtyAction = pcNeqQtyAction;
            this.opWarningMsg = opWarningMsg;
            this.cSellingQuantityChangedMsgText = cSellingQuantityChangedMsgText;
        }
    }
}
