namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {

    /// <summary>
    /// Represents the SOAP message body for GetRowsCustomerTracker.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRowsCustomerTracker", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class GetRowsCustomerTrackerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string whereClauseOrderHed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string whereClauseOrderHedAttch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public string whereClauseOHOrderMsc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string whereClauseOrderDtl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public string whereClauseOrderDtlAttch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public string whereClauseOrderMsc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=6)]
        public string whereClauseOrderRel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=7)]
        public string whereClauseOrderRepComm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=8)]
        public string whereClauseSelectedSerialNumbers;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=9)]
        public string whereClauseSerialNumberSearch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=10)]
        public string whereClauseSNFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=11)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=12)]
        public int absolutePage;
        
        public GetRowsCustomerTrackerRequest() {
        }
        
        public GetRowsCustomerTrackerRequest(string whereClauseOrderHed, string whereClauseOrderHedAttch, string whereClauseOHOrderMsc, string whereClauseOrderDtl, string whereClauseOrderDtlAttch, string whereClauseOrderMsc, string whereClauseOrderRel, string whereClauseOrderRepComm, string whereClauseSelectedSerialNumbers, string whereClauseSerialNumberSearch, string whereClauseSNFormat, int pageSize, int absolutePage) {
            this.whereClauseOrderHed = whereClauseOrderHed;
            this.whereClauseOrderHedAttch = whereClauseOrderHedAttch;
            this.whereClauseOHOrderMsc = whereClauseOHOrderMsc;
            this.whereClauseOrderDtl = whereClauseOrderDtl;
            this.whereClauseOrderDtlAttch = whereClauseOrderDtlAttch;
            this.whereClauseOrderMsc = whereClauseOrderMsc;
            this.whereClauseOrderRel = whereClauseOrderRel;
            this.whereClauseOrderRepComm = whereClauseOrderRepComm;
            this.whereClauseSelectedSerialNumbers = whereClauseSelectedSerialNumbers;
            this.whereClauseSerialNumberSearch = whereClauseSerialNumberSearch;
            this.whereClauseSNFormat = whereClauseSNFormat;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for GetRowsCustomerTrackerResponse.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRowsCustomerTrackerResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class GetRowsCustomerTrackerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.OrderCustTrkTableset GetRowsCustomerTrackerResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool morePages;
        
        public GetRowsCustomerTrackerResponse() {
        }
        
        public GetRowsCustomerTrackerResponse(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.OrderCustTrkTableset GetRowsCustomerTrackerResult, bool morePages) {
            this.GetRowsCustomerTrackerResult = GetRowsCustomerTrackerResult;
            this.morePages = morePages;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for GetSmartString.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSmartString", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class GetSmartStringRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int OrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int OrderLine;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public string PartNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string RevisionNum;
        
        public GetSmartStringRequest() {
        }
        
        public GetSmartStringRequest(int OrderNum, int OrderLine, string PartNum, string RevisionNum) {
            this.OrderNum = OrderNum;
            this.OrderLine = OrderLine;
            this.PartNum = PartNum;
            this.RevisionNum = RevisionNum;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for GetSmartStringResponse.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSmartStringResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class GetSmartStringResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string SmartString;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool CreatePart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public bool PromptForPartNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public bool NotifyOfExistingPart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public string NewPartNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public bool CreateCustPart;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=6)]
        public bool PromptForCustPartNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=7)]
        public string NewCustPartNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=8)]
        public bool PromptForAutoCreatePart;
        
        public GetSmartStringResponse() {
        }
        
        public GetSmartStringResponse(string SmartString, bool CreatePart, bool PromptForPartNum, bool NotifyOfExistingPart, string NewPartNum, bool CreateCustPart, bool PromptForCustPartNum, string NewCustPartNum, bool PromptForAutoCreatePart) {
            this.SmartString = SmartString;
            this.CreatePart = CreatePart;
            this.PromptForPartNum = PromptForPartNum;
            this.NotifyOfExistingPart = NotifyOfExistingPart;
            this.NewPartNum = NewPartNum;
            this.CreateCustPart = CreateCustPart;
            this.PromptForCustPartNum = PromptForCustPartNum;
            this.NewCustPartNum = NewCustPartNum;
            this.PromptForAutoCreatePart = PromptForAutoCreatePart;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for MasterUpdate.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MasterUpdate", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class MasterUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public bool lcheckForResponse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string cTableName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int iCustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public int iOrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public bool lweLicensed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public MasterUpdateRequest() {
        }
        
        public MasterUpdateRequest(bool lcheckForResponse, string cTableName, int iCustNum, int iOrderNum, bool lweLicensed, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.lcheckForResponse = lcheckForResponse;
            this.cTableName = cTableName;
            this.iCustNum = iCustNum;
            this.iOrderNum = iOrderNum;
            this.lweLicensed = lweLicensed;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for MasterUpdateResponse.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MasterUpdateResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class MasterUpdateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public bool lContinue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string cResponseMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public string cDisplayMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string cCompliantMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public string cResponseMsgOrdRel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public MasterUpdateResponse() {
        }
        
        public MasterUpdateResponse(bool lContinue, string cResponseMsg, string cDisplayMsg, string cCompliantMsg, string cResponseMsgOrdRel, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.lContinue = lContinue;
            this.cResponseMsg = cResponseMsg;
            this.cDisplayMsg = cDisplayMsg;
            this.cCompliantMsg = cCompliantMsg;
            this.cResponseMsgOrdRel = cResponseMsgOrdRel;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeARLOCID.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeARLOCID", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeARLOCIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string ipARLOCID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeARLOCIDRequest() {
        }
        
        public OnChangeARLOCIDRequest(string ipARLOCID, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.ipARLOCID = ipARLOCID;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeARLOCIDResponse.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeARLOCIDResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeARLOCIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string opOverwriteValue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string opFieldName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public string opMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeARLOCIDResponse() {
        }
        
        public OnChangeARLOCIDResponse(string opOverwriteValue, string opFieldName, string opMsg, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.opOverwriteValue = opOverwriteValue;
            this.opFieldName = opFieldName;
            this.opMsg = opMsg;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeCreditCardOrder.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeCreditCardOrder", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeCreditCardOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public bool ipCreditCardOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeCreditCardOrderRequest() {
        }
        
        public OnChangeCreditCardOrderRequest(bool ipCreditCardOrder, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.ipCreditCardOrder = ipCreditCardOrder;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeofBTConNum.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeofBTConNum", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeofBTConNumRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int NewBillToConNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeofBTConNumRequest() {
        }
        
        public OnChangeofBTConNumRequest(int NewBillToConNum, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.NewBillToConNum = NewBillToConNum;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeofBTCustID.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeofBTCustID", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeofBTCustIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string NewBillToCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeofBTCustIDRequest() {
        }
        
        public OnChangeofBTCustIDRequest(string NewBillToCustID, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.NewBillToCustID = NewBillToCustID;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeOfFixedAmount.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeOfFixedAmount", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeOfFixedAmountRequest {
        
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
        public decimal NewFixedAmount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=6)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeOfFixedAmountRequest() {
        }
        
        public OnChangeOfFixedAmountRequest(int OrderNum, int OrderLine, int OrderRel, string TaxCode, string RateCode, decimal NewFixedAmount, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.OrderNum = OrderNum;
            this.OrderLine = OrderLine;
            this.OrderRel = OrderRel;
            this.TaxCode = TaxCode;
            this.RateCode = RateCode;
            this.NewFixedAmount = NewFixedAmount;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeOfMktgCampaign.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeOfMktgCampaign", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeOfMktgCampaignRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string MktgCampaignID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeOfMktgCampaignRequest() {
        }
        
        public OnChangeOfMktgCampaignRequest(string MktgCampaignID, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.MktgCampaignID = MktgCampaignID;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeOfMktgEvnt.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeOfMktgEvnt", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeOfMktgEvntRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string MktgCampaignID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int MktgEvntSeq;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeOfMktgEvntRequest() {
        }
        
        public OnChangeOfMktgEvntRequest(string MktgCampaignID, int MktgEvntSeq, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.MktgCampaignID = MktgCampaignID;
            this.MktgEvntSeq = MktgEvntSeq;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeofPhaseID.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeofPhaseID", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeofPhaseIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string ipPhaseID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool ipIsChanging;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeofPhaseIDRequest() {
        }
        
        public OnChangeofPhaseIDRequest(string ipPhaseID, bool ipIsChanging, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.ipPhaseID = ipPhaseID;
            this.ipIsChanging = ipIsChanging;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeofSoldToCreditCheck.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeofSoldToCreditCheck", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeofSoldToCreditCheckRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int iOrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string iCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeofSoldToCreditCheckRequest() {
        }
        
        public OnChangeofSoldToCreditCheckRequest(int iOrderNum, string iCustID, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.iOrderNum = iOrderNum;
            this.iCustID = iCustID;
            this.ds = ds;
        }
    }

    /// <summary>
    /// Represents the SOAP message body for OnChangeofSoldToCreditCheckResponse.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeofSoldToCreditCheckResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class OnChangeofSoldToCreditCheckResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string cCreditLimitMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool lContinue;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public OnChangeofSoldToCreditCheckResponse() {
        }
        
        public OnChangeofSoldToCreditCheckResponse(string cCreditLimitMessage, bool lContinue, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.cCreditLimitMessage = cCreditLimitMessage;
            this.lContinue = lContinue;
            this.ds = ds;
        }
    }
}
