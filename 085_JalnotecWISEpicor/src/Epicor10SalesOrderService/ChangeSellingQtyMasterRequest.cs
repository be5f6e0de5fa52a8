namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "ChangeSellingQtyMaster", WrapperNamespace = "Erp:BO:SalesOrder", IsWrapped = true)]
    public class ChangeSellingQtyMasterRequest
    {
        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 0)]
        public SalesOrderTableset ds;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 1)]
        public decimal ipSellingQuantity;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 2)]
        public bool chkSellQty;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 3)]
        public bool negInvTest;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 4)]
        public bool chgSellQty;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 5)]
        public bool chgDiscPer;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 6)]
        public bool suppressUserPrompts;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 7)]
        public bool lKeepUnitPrice;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 8)]
        public string pcPartNum;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 9)]
        public string pcWhseCode;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 10)]
        public string pcBinNum;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 11)]
        public string pcLotNum;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 12)]
        public string pcDimCode;

        [MessageBodyMember(Namespace = "Erp:BO:SalesOrder", Order = 13)]
        public decimal pdDimConvFactor;

        public ChangeSellingQtyMasterRequest()
        {
        }

        public ChangeSellingQtyMasterRequest(
            SalesOrderTableset ds,
            decimal ipSellingQuantity,
            bool chkSellQty,
            bool negInvTest,
            bool chgSellQty,
            bool chgDiscPer,
            bool suppressUserPrompts,
            bool lKeepUnitPrice,
            string pcPartNum,
            string pcWhseCode,
            string pcBinNum,
            string pcLotNum,
            string pcDimCode,
            decimal pdDimConvFactor)
        {
            this.ds = ds;
            this.ipSellingQuantity = ipSellingQuantity;
            this.chkSellQty = chkSellQty;
            this.negInvTest = negInvTest;
            this.chgSellQty = chgSellQty;
            this.chgDiscPer = chgDiscPer;
            this.suppressUserPrompts = suppressUserPrompts;
            this.lKeepUnitPrice = lKeepUnitPrice;
            this.pcPartNum = pcPartNum;
            this.pcWhseCode = pcWhseCode;
            this.pcBinNum = pcBinNum;
            this.pcLotNum = pcLotNum;
            this.pcDimCode = pcDimCode;
            this.pdDimConvFactor = pdDimConvFactor;
        }
    }
}
