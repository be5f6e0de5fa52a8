namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "ChangeRenewalNbrMaster", WrapperNamespace = "Erp:BO:SalesOrder", IsWrapped = true)]
    public class ChangeRenewalNbrMasterRequest
    {
        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 0)]
        public int iOrderNum;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 1)]
        public int iOrderLine;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 2)]
        public int iContractNum;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 3)]
        public int iRenewalNbr;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 4)]
        public SalesOrderTableset ds;

        public ChangeRenewalNbrMasterRequest()
        {
        }

        public ChangeRenewalNbrMasterRequest(
            int iOrderNum,
            int iOrderLine,
            int iContractNum,
            int iRenewalNbr,
            SalesOrderTableset ds)
        {
            this.iOrderNum = iOrderNum;
            this.iOrderLine = iOrderLine;
            this.iContractNum = iContractNum;
            this.iRenewalNbr = iRenewalNbr;
            this.ds = ds;
        }
    }
}
