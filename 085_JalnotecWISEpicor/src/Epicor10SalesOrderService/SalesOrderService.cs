namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    #pragma warning disable 1591

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeOfTaxAmt", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class OnChangeOfTaxAmtRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int OrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int OrderLine;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int OrderRel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string TaxCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public decimal NewTaxAmt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeOfTaxAmtRequest() {
        }
        
        public OnChangeOfTaxAmtRequest(int OrderNum, int OrderLine, int OrderRel, string TaxCode, decimal NewTaxAmt, Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.OrderNum = OrderNum;
            this.OrderLine = OrderLine;
            this.OrderRel = OrderRel;
            this.TaxCode = TaxCode;
            this.NewTaxAmt = NewTaxAmt;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeOfTaxPercent", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class OnChangeOfTaxPercentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int OrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int OrderLine;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int OrderRel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string TaxCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public decimal NewPercent;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeOfTaxPercentRequest() {
        }
        
        public OnChangeOfTaxPercentRequest(int OrderNum, int OrderLine, int OrderRel, string TaxCode, decimal NewPercent, Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.OrderNum = OrderNum;
            this.OrderLine = OrderLine;
            this.OrderRel = OrderRel;
            this.TaxCode = TaxCode;
            this.NewPercent = NewPercent;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeofTaxRgn", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class OnChangeofTaxRgnRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string iTaxRegionCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeofTaxRgnRequest() {
        }
        
        public OnChangeofTaxRgnRequest(string iTaxRegionCode, Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.iTaxRegionCode = iTaxRegionCode;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeRateCode", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class OnChangeRateCodeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string proposedRateCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeRateCodeRequest() {
        }
        
        public OnChangeRateCodeRequest(string proposedRateCode, Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.proposedRateCode = proposedRateCode;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeTaxableAmt", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class OnChangeTaxableAmtRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int OrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int OrderLine;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int OrderRel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string TaxCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public string RateCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public decimal NewTaxableAmt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=6)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeTaxableAmtRequest() {
        }
        
        public OnChangeTaxableAmtRequest(int OrderNum, int OrderLine, int OrderRel, string TaxCode, string RateCode, decimal NewTaxableAmt, Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.OrderNum = OrderNum;
            this.OrderLine = OrderLine;
            this.OrderRel = OrderRel;
            this.TaxCode = TaxCode;
            this.RateCode = RateCode;
            this.NewTaxableAmt = NewTaxableAmt;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeTaxCode", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class OnChangeTaxCodeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int ipOrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int ipLineNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int ipRelNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string ipTaxCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeTaxCodeRequest() {
        }
        
        public OnChangeTaxCodeRequest(int ipOrderNum, int ipLineNum, int ipRelNum, string ipTaxCode, Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.ipOrderNum = ipOrderNum;
            this.ipLineNum = ipLineNum;
            this.ipRelNum = ipRelNum;
            this.ipTaxCode = ipTaxCode;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OrderDtlGetNewContracts", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class OrderDtlGetNewContractsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int iOrderNum;
        
        public OrderDtlGetNewContractsRequest() {
        }
        
        public OrderDtlGetNewContractsRequest(Epicor10SalesOrderService.SalesOrderTableset ds, int iOrderNum) {
            this.ds = ds;
            this.iOrderNum = iOrderNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OrderDtlGetNewCounterSale", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class OrderDtlGetNewCounterSaleRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int iOrderNum;
        
        public OrderDtlGetNewCounterSaleRequest() {
        }
        
        public OrderDtlGetNewCounterSaleRequest(Epicor10SalesOrderService.SalesOrderTableset ds, int iOrderNum) {
            this.ds = ds;
            this.iOrderNum = iOrderNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OrderDtlGetNewFromQuote", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class OrderDtlGetNewFromQuoteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int iOrderNum;
        
        public OrderDtlGetNewFromQuoteRequest() {
        }
        
        public OrderDtlGetNewFromQuoteRequest(Epicor10SalesOrderService.SalesOrderTableset ds, int iOrderNum) {
            this.ds = ds;
            this.iOrderNum = iOrderNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PhantomComponents", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class PhantomComponentsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string phPartNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int OrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int OrderLine;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string errMessage;
        
        public PhantomComponentsRequest() {
        }
        
        public PhantomComponentsRequest(string phPartNum, int OrderNum, int OrderLine, string errMessage) {
            this.phPartNum = phPartNum;
            this.OrderNum = OrderNum;
            this.OrderLine = OrderLine;
            this.errMessage = errMessage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessCounterSale", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ProcessCounterSaleRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int iOrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool lGeneratePackingSlip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public bool lGenerateInvoice;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public bool lReadyToShip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ProcessCounterSaleRequest() {
        }
        
        public ProcessCounterSaleRequest(int iOrderNum, bool lGeneratePackingSlip, bool lGenerateInvoice, bool lReadyToShip, Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.iOrderNum = iOrderNum;
            this.lGeneratePackingSlip = lGeneratePackingSlip;
            this.lGenerateInvoice = lGenerateInvoice;
            this.lReadyToShip = lReadyToShip;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessCounterSaleResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ProcessCounterSaleResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string cPackNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int iInvoiceNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public string opMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ProcessCounterSaleResponse() {
        }
        
        public ProcessCounterSaleResponse(string cPackNum, int iInvoiceNum, string opMessage, Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.cPackNum = cPackNum;
            this.iInvoiceNum = iInvoiceNum;
            this.opMessage = opMessage;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessQuickEntry", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ProcessQuickEntryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int iOrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ProcessQuickEntryRequest() {
        }
        
        public ProcessQuickEntryRequest(int iOrderNum, Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.iOrderNum = iOrderNum;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessQuickEntryResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ProcessQuickEntryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public bool lProcessComplete;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ProcessQuickEntryResponse() {
        }
        
        public ProcessQuickEntryResponse(bool lProcessComplete, Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.lProcessComplete = lProcessComplete;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewOrderHedAttch", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetNewOrderHedAttchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int orderNum;
        
        public GetNewOrderHedAttchRequest() {
        }
        
        public GetNewOrderHedAttchRequest(Epicor10SalesOrderService.SalesOrderTableset ds, int orderNum) {
            this.ds = ds;
            this.orderNum = orderNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewOHOrderMsc", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetNewOHOrderMscRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int orderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int orderLine;
        
        public GetNewOHOrderMscRequest() {
        }
        
        public GetNewOHOrderMscRequest(Epicor10SalesOrderService.SalesOrderTableset ds, int orderNum, int orderLine) {
            this.ds = ds;
            this.orderNum = orderNum;
            this.orderLine = orderLine;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewOrderDtl", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetNewOrderDtlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int orderNum;
        
        public GetNewOrderDtlRequest() {
        }
        
        public GetNewOrderDtlRequest(Epicor10SalesOrderService.SalesOrderTableset ds, int orderNum) {
            this.ds = ds;
            this.orderNum = orderNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewOrderDtlAttch", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetNewOrderDtlAttchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int orderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int orderLine;
        
        public GetNewOrderDtlAttchRequest() {
        }
        
        public GetNewOrderDtlAttchRequest(Epicor10SalesOrderService.SalesOrderTableset ds, int orderNum, int orderLine) {
            this.ds = ds;
            this.orderNum = orderNum;
            this.orderLine = orderLine;
        }
    }
}

#pragma warning restore 1591
