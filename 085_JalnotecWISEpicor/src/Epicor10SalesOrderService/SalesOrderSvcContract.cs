namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Erp:BO:SalesOrder", ConfigurationName="Epicor10SalesOrderService.SalesOrderSvcContract")]
    public interface SalesOrderSvcContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/RebuildShipUPS", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/RebuildShipUPSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/RebuildShipUPSEpicorFaultDetailFau" +
            "lt", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        RebuildShipUPSResponse RebuildShipUPS(RebuildShipUPSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/RebuildShipUPS", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/RebuildShipUPSResponse")]
        System.Threading.Tasks.Task<RebuildShipUPSResponse> RebuildShipUPSAsync(RebuildShipUPSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/RecalcKitPriceAfterConfig", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/RecalcKitPriceAfterConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/RecalcKitPriceAfterConfigEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void RecalcKitPriceAfterConfig(int iOrderNum, int iOrderLine);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/RecalcKitPriceAfterConfig", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/RecalcKitPriceAfterConfigResponse")]
        System.Threading.Tasks.Task RecalcKitPriceAfterConfigAsync(int iOrderNum, int iOrderLine);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/RemoveICPOLink", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/RemoveICPOLinkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/RemoveICPOLinkEpicorFaultDet" +
            "ailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset RemoveICPOLink(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/RemoveICPOLink", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/RemoveICPOLinkResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> RemoveICPOLinkAsync(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenOrderEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset ReopenOrder(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenOrderResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> ReopenOrderAsync(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenOrderLine", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenOrderLineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenOrderLineEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset ReopenOrderLine(int iOrderNum, int iOrderLine);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenOrderLine", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenOrderLineResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> ReopenOrderLineAsync(int iOrderNum, int iOrderLine);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenRelease", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenReleaseEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset ReopenRelease(int iOrderNum, int iOrderLine, int iOrderRelNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenRelease", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ReopenReleaseResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> ReopenReleaseAsync(int iOrderNum, int iOrderLine, int iOrderRelNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/REVISIONHISTORY06", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/REVISIONHISTORY06Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/REVISIONHISTORY06EpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void REVISIONHISTORY06();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/REVISIONHISTORY06", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/REVISIONHISTORY06Response")]
        System.Threading.Tasks.Task REVISIONHISTORY06Async();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SendLinkedICPOSuggestion", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/SendLinkedICPOSuggestionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SendLinkedICPOSuggestionEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void SendLinkedICPOSuggestion();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SendLinkedICPOSuggestion", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/SendLinkedICPOSuggestionResponse")]
        System.Threading.Tasks.Task SendLinkedICPOSuggestionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SetCalcQtysPref", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/SetCalcQtysPrefResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SetCalcQtysPrefEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void SetCalcQtysPref(bool ipCalcQtyPref);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SetCalcQtysPref", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/SetCalcQtysPrefResponse")]
        System.Threading.Tasks.Task SetCalcQtysPrefAsync(bool ipCalcQtyPref);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SetReadyToCalc", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/SetReadyToCalcResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SetReadyToCalcEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SetReadyToCalcResponse SetReadyToCalc(SetReadyToCalcRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SetReadyToCalc", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/SetReadyToCalcResponse")]
        System.Threading.Tasks.Task<SetReadyToCalcResponse> SetReadyToCalcAsync(SetReadyToCalcRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SetUPSQVEnable", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/SetUPSQVEnableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SetUPSQVEnableEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SetUPSQVEnableResponse SetUPSQVEnable(SetUPSQVEnableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SetUPSQVEnable", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/SetUPSQVEnableResponse")]
        System.Threading.Tasks.Task<SetUPSQVEnableResponse> SetUPSQVEnableAsync(SetUPSQVEnableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ValidateInvQty", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ValidateInvQtyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ValidateInvQtyEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ValidateInvQtyResponse ValidateInvQty(ValidateInvQtyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ValidateInvQty", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ValidateInvQtyResponse")]
        System.Threading.Tasks.Task<ValidateInvQtyResponse> ValidateInvQtyAsync(ValidateInvQtyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ValidateSNs", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ValidateSNsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ValidateSNsEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ValidateSNsResponse ValidateSNs(ValidateSNsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ValidateSNs", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ValidateSNsResponse")]
        System.Threading.Tasks.Task<ValidateSNsResponse> ValidateSNsAsync(ValidateSNsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/VerifySendICPOSugg", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/VerifySendICPOSuggResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/VerifySendICPOSuggEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cVerifySendMsgText")]
        string VerifySendICPOSugg();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/VerifySendICPOSugg", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/VerifySendICPOSuggResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cVerifySendMsgText")]
        System.Threading.Tasks.Task<string> VerifySendICPOSuggAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/HasMultipleSubs", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/HasMultipleSubsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/HasMultipleSubsEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        bool HasMultipleSubs(string iPartNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/HasMultipleSubs", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/HasMultipleSubsResponse")]
        System.Threading.Tasks.Task<bool> HasMultipleSubsAsync(string iPartNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/IsRunOutOnHand", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/IsRunOutOnHandResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/IsRunOutOnHandEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        bool IsRunOutOnHand(string iPartNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/IsRunOutOnHand", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/IsRunOutOnHandResponse")]
        System.Threading.Tasks.Task<bool> IsRunOutOnHandAsync(string iPartNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SubmitNewOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/SubmitNewOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SubmitNewOrderEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SubmitNewOrderResponse SubmitNewOrder(SubmitNewOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/SubmitNewOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/SubmitNewOrderResponse")]
        System.Threading.Tasks.Task<SubmitNewOrderResponse> SubmitNewOrderAsync(SubmitNewOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateExistingOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateExistingOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateExistingOrderEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void UpdateExistingOrder(SalesOrderTableset ds);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateExistingOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateExistingOrderResponse")]
        System.Threading.Tasks.Task UpdateExistingOrderAsync(SalesOrderTableset ds);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateOrderDtlDiscountPercent", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateOrderDtlDiscountPercentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateOrderDtlDiscountPercentEpi" +
            "corFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset UpdateOrderDtlDiscountPercent(int orderNum, string orderLines);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateOrderDtlDiscountPercent", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateOrderDtlDiscountPercentResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> UpdateOrderDtlDiscountPercentAsync(int orderNum, string orderLines);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBasePartForConfig", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBasePartForConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBasePartForConfigEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetBasePartForConfigResponse GetBasePartForConfig(GetBasePartForConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBasePartForConfig", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBasePartForConfigResponse")]
        System.Threading.Tasks.Task<GetBasePartForConfigResponse> GetBasePartForConfigAsync(GetBasePartForConfigRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToIDEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeShipToIDResponse ChangeShipToID(ChangeShipToIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToIDResponse")]
        System.Threading.Tasks.Task<ChangeShipToIDResponse> ChangeShipToIDAsync(ChangeShipToIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSoldToContact", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSoldToContactResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSoldToContactEpicorFaultDet" +
            "ailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeSoldToContactResponse ChangeSoldToContact(ChangeSoldToContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSoldToContact", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSoldToContactResponse")]
        System.Threading.Tasks.Task<ChangeSoldToContactResponse> ChangeSoldToContactAsync(ChangeSoldToContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSoldToID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSoldToIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSoldToIDEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeSoldToIDResponse ChangeSoldToID(ChangeSoldToIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSoldToID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSoldToIDResponse")]
        System.Threading.Tasks.Task<ChangeSoldToIDResponse> ChangeSoldToIDAsync(ChangeSoldToIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeUnitPrice", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeUnitPriceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeUnitPriceEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeUnitPriceResponse ChangeUnitPrice(ChangeUnitPriceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeUnitPrice", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeUnitPriceResponse")]
        System.Threading.Tasks.Task<ChangeUnitPriceResponse> ChangeUnitPriceAsync(ChangeUnitPriceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeVendorChange", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeVendorChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeVendorChangeEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeVendorChangeResponse ChangeVendorChange(ChangeVendorChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeVendorChange", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeVendorChangeResponse")]
        System.Threading.Tasks.Task<ChangeVendorChangeResponse> ChangeVendorChangeAsync(ChangeVendorChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeWhseCodeMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeWhseCodeMasterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeWhseCodeMasterEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeWhseCodeMasterResponse ChangeWhseCodeMaster(ChangeWhseCodeMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeWhseCodeMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeWhseCodeMasterResponse")]
        System.Threading.Tasks.Task<ChangeWhseCodeMasterResponse> ChangeWhseCodeMasterAsync(ChangeWhseCodeMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeXPartNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeXPartNumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeXPartNumEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeXPartNumResponse ChangeXPartNum(ChangeXPartNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeXPartNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeXPartNumResponse")]
        System.Threading.Tasks.Task<ChangeXPartNumResponse> ChangeXPartNumAsync(ChangeXPartNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckComplianceFail", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckComplianceFailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckComplianceFailEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="compliant")]
        bool CheckComplianceFail(int orderNum, int orderLine, int orderRelNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckComplianceFail", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckComplianceFailResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="compliant")]
        System.Threading.Tasks.Task<bool> CheckComplianceFailAsync(int orderNum, int orderLine, int orderRelNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckComplianceOrderFail", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckComplianceOrderFailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckComplianceOrderFailEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="compliantMsg")]
        string CheckComplianceOrderFail(int orderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckComplianceOrderFail", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckComplianceOrderFailResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="compliantMsg")]
        System.Threading.Tasks.Task<string> CheckComplianceOrderFailAsync(int orderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckConfiguration", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckConfigurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckConfigurationEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckConfigurationResponse CheckConfiguration(CheckConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckConfiguration", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckConfigurationResponse")]
        System.Threading.Tasks.Task<CheckConfigurationResponse> CheckConfigurationAsync(CheckConfigurationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckContractNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckContractNumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckContractNumEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void CheckContractNum(int iOrderNum, int iOrderLine, int iContractNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckContractNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckContractNumResponse")]
        System.Threading.Tasks.Task CheckContractNumAsync(int iOrderNum, int iOrderLine, int iContractNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustomerCreditLimit", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustomerCreditLimitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustomerCreditLimitEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckCustomerCreditLimitResponse CheckCustomerCreditLimit(CheckCustomerCreditLimitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustomerCreditLimit", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustomerCreditLimitResponse")]
        System.Threading.Tasks.Task<CheckCustomerCreditLimitResponse> CheckCustomerCreditLimitAsync(CheckCustomerCreditLimitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustomerCreditRelease", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustomerCreditReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustomerCreditReleaseEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckCustomerCreditReleaseResponse CheckCustomerCreditRelease(CheckCustomerCreditReleaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustomerCreditRelease", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustomerCreditReleaseResponse")]
        System.Threading.Tasks.Task<CheckCustomerCreditReleaseResponse> CheckCustomerCreditReleaseAsync(CheckCustomerCreditReleaseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustOnCreditHold", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustOnCreditHoldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustOnCreditHoldEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckCustOnCreditHoldResponse CheckCustOnCreditHold(CheckCustOnCreditHoldRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustOnCreditHold", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckCustOnCreditHoldResponse")]
        System.Threading.Tasks.Task<CheckCustOnCreditHoldResponse> CheckCustOnCreditHoldAsync(CheckCustOnCreditHoldRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckICPO", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckICPOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckICPOEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="icpoFound")]
        bool CheckICPO();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckICPO", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckICPOResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="icpoFound")]
        System.Threading.Tasks.Task<bool> CheckICPOAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckICPOReadyToSend", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckICPOReadyToSendResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckICPOReadyToSendEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cReadyToSendMsgText")]
        string CheckICPOReadyToSend(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckICPOReadyToSend", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckICPOReadyToSendResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cReadyToSendMsgText")]
        System.Threading.Tasks.Task<string> CheckICPOReadyToSendAsync(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckKitRevision", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckKitRevisionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckKitRevisionEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="outMsg")]
        string CheckKitRevision(string iPartNum, string iRevisionNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckKitRevision", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckKitRevisionResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="outMsg")]
        System.Threading.Tasks.Task<string> CheckKitRevisionAsync(string iPartNum, string iRevisionNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckLtrOfCrdt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckLtrOfCrdtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckLtrOfCrdtEpicorFaultDet" +
            "ailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckLtrOfCrdtResponse CheckLtrOfCrdt(CheckLtrOfCrdtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckLtrOfCrdt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckLtrOfCrdtResponse")]
        System.Threading.Tasks.Task<CheckLtrOfCrdtResponse> CheckLtrOfCrdtAsync(CheckLtrOfCrdtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckMakeDirectReleases", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckMakeDirectReleasesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckMakeDirectReleasesEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="opIssueWarning")]
        bool CheckMakeDirectReleases(int ipOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckMakeDirectReleases", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckMakeDirectReleasesResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="opIssueWarning")]
        System.Threading.Tasks.Task<bool> CheckMakeDirectReleasesAsync(int ipOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderHedDispatchReason", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderHedDispatchReasonResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderHedDispatchReasonEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckOrderHedDispatchReasonResponse CheckOrderHedDispatchReason(CheckOrderHedDispatchReasonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderHedDispatchReason", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderHedDispatchReasonResponse")]
        System.Threading.Tasks.Task<CheckOrderHedDispatchReasonResponse> CheckOrderHedDispatchReasonAsync(CheckOrderHedDispatchReasonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderHedChanges", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderHedChangesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderHedChangesEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckOrderHedChangesResponse CheckOrderHedChanges(CheckOrderHedChangesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderHedChanges", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderHedChangesResponse")]
        System.Threading.Tasks.Task<CheckOrderHedChangesResponse> CheckOrderHedChangesAsync(CheckOrderHedChangesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderLinkToInterCompanyPO", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderLinkToInterCompanyPOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderLinkToInterCompanyPOE" +
            "picorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cICPOLinkMessage")]
        string CheckOrderLinkToInterCompanyPO(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderLinkToInterCompanyPO", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckOrderLinkToInterCompanyPOResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cICPOLinkMessage")]
        System.Threading.Tasks.Task<string> CheckOrderLinkToInterCompanyPOAsync(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckPartRevisionChange", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckPartRevisionChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckPartRevisionChangeEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckPartRevisionChangeResponse CheckPartRevisionChange(CheckPartRevisionChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckPartRevisionChange", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckPartRevisionChangeResponse")]
        System.Threading.Tasks.Task<CheckPartRevisionChangeResponse> CheckPartRevisionChangeAsync(CheckPartRevisionChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckProjectID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckProjectIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckProjectIDEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckProjectIDResponse CheckProjectID(CheckProjectIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckProjectID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckProjectIDResponse")]
        System.Threading.Tasks.Task<CheckProjectIDResponse> CheckProjectIDAsync(CheckProjectIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckQuoteLinesNoQuantity", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckQuoteLinesNoQuantityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckQuoteLinesNoQuantityEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cQuoteLineWOQtyMsgText")]
        string CheckQuoteLinesNoQuantity(int iQuoteNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckQuoteLinesNoQuantity", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckQuoteLinesNoQuantityResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cQuoteLineWOQtyMsgText")]
        System.Threading.Tasks.Task<string> CheckQuoteLinesNoQuantityAsync(int iQuoteNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckRateGrpCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckRateGrpCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckRateGrpCodeEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckRateGrpCodeResponse CheckRateGrpCode(CheckRateGrpCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckRateGrpCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckRateGrpCodeResponse")]
        System.Threading.Tasks.Task<CheckRateGrpCodeResponse> CheckRateGrpCodeAsync(CheckRateGrpCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckRenewalNbr", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckRenewalNbrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckRenewalNbrEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void CheckRenewalNbr(int iOrderNum, int iOrderLine, int iContractNum, int iRenewalNbr);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckRenewalNbr", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckRenewalNbrResponse")]
        System.Threading.Tasks.Task CheckRenewalNbrAsync(int iOrderNum, int iOrderLine, int iContractNum, int iRenewalNbr);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSellingFactorDirection", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSellingFactorDirectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSellingFactorDirectionEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckSellingFactorDirectionResponse CheckSellingFactorDirection(CheckSellingFactorDirectionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSellingFactorDirection", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSellingFactorDirectionResponse")]
        System.Threading.Tasks.Task<CheckSellingFactorDirectionResponse> CheckSellingFactorDirectionAsync(CheckSellingFactorDirectionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSellingQuantityChange", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSellingQuantityChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSellingQuantityChangeEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cSellingQuantityChangedMsgText")]
        string CheckSellingQuantityChange(SalesOrderTableset ds, decimal dSellingQuantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSellingQuantityChange", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSellingQuantityChangeResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cSellingQuantityChangedMsgText")]
        System.Threading.Tasks.Task<string> CheckSellingQuantityChangeAsync(SalesOrderTableset ds, decimal dSellingQuantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSONum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSONumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSONumEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckSONumResponse CheckSONum(CheckSONumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSONum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckSONumResponse")]
        System.Threading.Tasks.Task<CheckSONumResponse> CheckSONumAsync(CheckSONumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckQuoteForCreditLimit", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckQuoteForCreditLimitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckQuoteForCreditLimitEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CheckQuoteForCreditLimitResponse CheckQuoteForCreditLimit(CheckQuoteForCreditLimitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckQuoteForCreditLimit", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CheckQuoteForCreditLimitResponse")]
        System.Threading.Tasks.Task<CheckQuoteForCreditLimitResponse> CheckQuoteForCreditLimitAsync(CheckQuoteForCreditLimitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/chkLtrOfCrdt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/chkLtrOfCrdtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/chkLtrOfCrdtEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="outMsg")]
        string chkLtrOfCrdt(int iOrderNum, string cARLOCID, decimal dTotalCharges);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/chkLtrOfCrdt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/chkLtrOfCrdtResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="outMsg")]
        System.Threading.Tasks.Task<string> chkLtrOfCrdtAsync(int iOrderNum, string cARLOCID, decimal dTotalCharges);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseOrderEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset CloseOrder(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseOrderResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> CloseOrderAsync(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseOrderLine", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseOrderLineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseOrderLineEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset CloseOrderLine(int iOrderNum, int iOrderLine);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseOrderLine", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseOrderLineResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> CloseOrderLineAsync(int iOrderNum, int iOrderLine);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseRelease", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseReleaseEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset CloseRelease(int iOrderNum, int iOrderLine, int iOrderRelNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseRelease", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CloseReleaseResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> CloseReleaseAsync(int iOrderNum, int iOrderLine, int iOrderRelNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CopyOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CopyOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CopyOrderEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CopyOrderResponse CopyOrder(CopyOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CopyOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CopyOrderResponse")]
        System.Threading.Tasks.Task<CopyOrderResponse> CopyOrderAsync(CopyOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateGlbSugPOChg", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateGlbSugPOChgResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateGlbSugPOChgEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CreateGlbSugPOChgResponse CreateGlbSugPOChg(CreateGlbSugPOChgRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateGlbSugPOChg", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateGlbSugPOChgResponse")]
        System.Threading.Tasks.Task<CreateGlbSugPOChgResponse> CreateGlbSugPOChgAsync(CreateGlbSugPOChgRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateLineMiscChargesFromQuote", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateLineMiscChargesFromQuoteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateLineMiscChargesFromQuot" +
            "eEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CreateLineMiscChargesFromQuoteResponse CreateLineMiscChargesFromQuote(CreateLineMiscChargesFromQuoteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateLineMiscChargesFromQuote", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateLineMiscChargesFromQuoteResponse")]
        System.Threading.Tasks.Task<CreateLineMiscChargesFromQuoteResponse> CreateLineMiscChargesFromQuoteAsync(CreateLineMiscChargesFromQuoteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateLinesFromHistory", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateLinesFromHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateLinesFromHistoryEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CreateLinesFromHistoryResponse CreateLinesFromHistory(CreateLinesFromHistoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateLinesFromHistory", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateLinesFromHistoryResponse")]
        System.Threading.Tasks.Task<CreateLinesFromHistoryResponse> CreateLinesFromHistoryAsync(CreateLinesFromHistoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderDtlComplements", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderDtlComplementsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderDtlComplementsEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CreateOrderDtlComplementsResponse CreateOrderDtlComplements(CreateOrderDtlComplementsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderDtlComplements", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderDtlComplementsResponse")]
        System.Threading.Tasks.Task<CreateOrderDtlComplementsResponse> CreateOrderDtlComplementsAsync(CreateOrderDtlComplementsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderFromQuote", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderFromQuoteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderFromQuoteEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset CreateOrderFromQuote(int iQuoteNum, string iPoNum, string iCreditStatus, bool iCreditHold);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderFromQuote", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderFromQuoteResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> CreateOrderFromQuoteAsync(int iQuoteNum, string iPoNum, string iCreditStatus, bool iCreditHold);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderFromQuoteSaveOTS", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderFromQuoteSaveOTSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderFromQuoteSaveOTSEp" +
            "icorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset CreateOrderFromQuoteSaveOTS(int iQuoteNum, SaveOTSParamsTableset ds);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderFromQuoteSaveOTS", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CreateOrderFromQuoteSaveOTSResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> CreateOrderFromQuoteSaveOTSAsync(int iQuoteNum, SaveOTSParamsTableset ds);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ETCValidateAddress", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ETCValidateAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ETCValidateAddressEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ETCValidateAddressResponse ETCValidateAddress(ETCValidateAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ETCValidateAddress", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ETCValidateAddressResponse")]
        System.Threading.Tasks.Task<ETCValidateAddressResponse> ETCValidateAddressAsync(ETCValidateAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetByIDLinkedOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetByIDLinkedOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetByIDLinkedOrderEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset GetByIDLinkedOrder(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetByIDLinkedOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetByIDLinkedOrderResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> GetByIDLinkedOrderAsync(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetCalcQtyPref", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetCalcQtyPrefResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetCalcQtyPrefEpicorFaultDet" +
            "ailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="opCalcQtyPref")]
        bool GetCalcQtyPref();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetCalcQtyPref", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetCalcQtyPrefResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="opCalcQtyPref")]
        System.Threading.Tasks.Task<bool> GetCalcQtyPrefAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetGlbSugPOChg", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetGlbSugPOChgResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetGlbSugPOChgEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetGlbSugPOChgResponse GetGlbSugPOChg(GetGlbSugPOChgRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetGlbSugPOChg", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetGlbSugPOChgResponse")]
        System.Threading.Tasks.Task<GetGlbSugPOChgResponse> GetGlbSugPOChgAsync(GetGlbSugPOChgRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetInventoryQuantities", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetInventoryQuantitiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetInventoryQuantitiesEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetInventoryQuantitiesResponse GetInventoryQuantities(GetInventoryQuantitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetInventoryQuantities", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetInventoryQuantitiesResponse")]
        System.Threading.Tasks.Task<GetInventoryQuantitiesResponse> GetInventoryQuantitiesAsync(GetInventoryQuantitiesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetJobProd", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetJobProdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetJobProdEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetJobProdResponse GetJobProd(GetJobProdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetJobProd", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetJobProdResponse")]
        System.Threading.Tasks.Task<GetJobProdResponse> GetJobProdAsync(GetJobProdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetKitComponents", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetKitComponentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetKitComponentsEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetKitComponentsResponse GetKitComponents(GetKitComponentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetKitComponents", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetKitComponentsResponse")]
        System.Threading.Tasks.Task<GetKitComponentsResponse> GetKitComponentsAsync(GetKitComponentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetListCustom", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetListCustomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetListCustomEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetListCustomResponse GetListCustom(GetListCustomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetListCustom", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetListCustomResponse")]
        System.Threading.Tasks.Task<GetListCustomResponse> GetListCustomAsync(GetListCustomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewSalesKit", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewSalesKitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewSalesKitEpicorFaultDet" +
            "ailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewSalesKitResponse GetNewSalesKit(GetNewSalesKitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewSalesKit", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewSalesKitResponse")]
        System.Threading.Tasks.Task<GetNewSalesKitResponse> GetNewSalesKitAsync(GetNewSalesKitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetPayBTFlagDefaults", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetPayBTFlagDefaultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetPayBTFlagDefaultsEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetPayBTFlagDefaultsResponse GetPayBTFlagDefaults(GetPayBTFlagDefaultsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetPayBTFlagDefaults", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetPayBTFlagDefaultsResponse")]
        System.Threading.Tasks.Task<GetPayBTFlagDefaultsResponse> GetPayBTFlagDefaultsAsync(GetPayBTFlagDefaultsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetPlantConfCtrlInfo", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetPlantConfCtrlInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetPlantConfCtrlInfoEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="opSuppressWarning")]
        bool GetPlantConfCtrlInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetPlantConfCtrlInfo", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetPlantConfCtrlInfoResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="opSuppressWarning")]
        System.Threading.Tasks.Task<bool> GetPlantConfCtrlInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetQuoteQty", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetQuoteQtyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetQuoteQtyEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetQuoteQtyResponse GetQuoteQty(GetQuoteQtyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetQuoteQty", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetQuoteQtyResponse")]
        System.Threading.Tasks.Task<GetQuoteQtyResponse> GetQuoteQtyAsync(GetQuoteQtyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetRowsCustomerTracker", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetRowsCustomerTrackerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetRowsCustomerTrackerEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetRowsCustomerTrackerResponse GetRowsCustomerTracker(GetRowsCustomerTrackerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetRowsCustomerTracker", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetRowsCustomerTrackerResponse")]
        System.Threading.Tasks.Task<GetRowsCustomerTrackerResponse> GetRowsCustomerTrackerAsync(GetRowsCustomerTrackerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetSelectSerialNumbersParams", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetSelectSerialNumbersParamsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetSelectSerialNumbersParams" +
            "EpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SelectSerialNumbersParamsTableset GetSelectSerialNumbersParams(string ipPartNum, string ipWhseCode, string ipBinNum, decimal ipQuantity, string ipTranType, System.Guid ipRowID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetSelectSerialNumbersParams", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetSelectSerialNumbersParamsResponse")]
        System.Threading.Tasks.Task<SelectSerialNumbersParamsTableset> GetSelectSerialNumbersParamsAsync(string ipPartNum, string ipWhseCode, string ipBinNum, decimal ipQuantity, string ipTranType, System.Guid ipRowID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetSmartString", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetSmartStringResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetSmartStringEpicorFaultDet" +
            "ailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetSmartStringResponse GetSmartString(GetSmartStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetSmartString", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetSmartStringResponse")]
        System.Threading.Tasks.Task<GetSmartStringResponse> GetSmartStringAsync(GetSmartStringRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetUIParams", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetUIParamsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetUIParamsEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SOEntryUIParamsTableset GetUIParams();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetUIParams", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetUIParamsResponse")]
        System.Threading.Tasks.Task<SOEntryUIParamsTableset> GetUIParamsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GlbSugPOChgDelete", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GlbSugPOChgDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GlbSugPOChgDeleteEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GlbSugPOChgTableset GlbSugPOChgDelete(string cRowIdent);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GlbSugPOChgDelete", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GlbSugPOChgDeleteResponse")]
        System.Threading.Tasks.Task<GlbSugPOChgTableset> GlbSugPOChgDeleteAsync(string cRowIdent);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GlbSugPOChgUpdate", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GlbSugPOChgUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GlbSugPOChgUpdateEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GlbSugPOChgUpdateResponse GlbSugPOChgUpdate(GlbSugPOChgUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GlbSugPOChgUpdate", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GlbSugPOChgUpdateResponse")]
        System.Threading.Tasks.Task<GlbSugPOChgUpdateResponse> GlbSugPOChgUpdateAsync(GlbSugPOChgUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/JobProdDelete", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/JobProdDeleteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/JobProdDeleteEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void JobProdDelete(int iOrderNum, int iOrderLine, int iOrderRelNum, string cJobNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/JobProdDelete", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/JobProdDeleteResponse")]
        System.Threading.Tasks.Task JobProdDeleteAsync(int iOrderNum, int iOrderLine, int iOrderRelNum, string cJobNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/KitCompPartCreate", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/KitCompPartCreateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/KitCompPartCreateEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="NewPartAlreadyExists")]
        bool KitCompPartCreate(int OrderNum, int OrderLine, string PartNum, string RevisionNum, string SmartString, string NewPartNum, string NewCustPartNum, bool ResponseAutoCrtPart);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/KitCompPartCreate", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/KitCompPartCreateResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="NewPartAlreadyExists")]
        System.Threading.Tasks.Task<bool> KitCompPartCreateAsync(int OrderNum, int OrderLine, string PartNum, string RevisionNum, string SmartString, string NewPartNum, string NewCustPartNum, bool ResponseAutoCrtPart);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/MasterUpdate", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/MasterUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/MasterUpdateEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        MasterUpdateResponse MasterUpdate(MasterUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/MasterUpdate", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/MasterUpdateResponse")]
        System.Threading.Tasks.Task<MasterUpdateResponse> MasterUpdateAsync(MasterUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeARLOCID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeARLOCIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeARLOCIDEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeARLOCIDResponse OnChangeARLOCID(OnChangeARLOCIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeARLOCID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeARLOCIDResponse")]
        System.Threading.Tasks.Task<OnChangeARLOCIDResponse> OnChangeARLOCIDAsync(OnChangeARLOCIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeCreditCardOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeCreditCardOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeCreditCardOrderEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeCreditCardOrderResponse OnChangeCreditCardOrder(OnChangeCreditCardOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeCreditCardOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeCreditCardOrderResponse")]
        System.Threading.Tasks.Task<OnChangeCreditCardOrderResponse> OnChangeCreditCardOrderAsync(OnChangeCreditCardOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofBTConNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofBTConNumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofBTConNumEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeofBTConNumResponse OnChangeofBTConNum(OnChangeofBTConNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofBTConNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofBTConNumResponse")]
        System.Threading.Tasks.Task<OnChangeofBTConNumResponse> OnChangeofBTConNumAsync(OnChangeofBTConNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofBTCustID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofBTCustIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofBTCustIDEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeofBTCustIDResponse OnChangeofBTCustID(OnChangeofBTCustIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofBTCustID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofBTCustIDResponse")]
        System.Threading.Tasks.Task<OnChangeofBTCustIDResponse> OnChangeofBTCustIDAsync(OnChangeofBTCustIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfFixedAmount", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfFixedAmountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfFixedAmountEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeOfFixedAmountResponse OnChangeOfFixedAmount(OnChangeOfFixedAmountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfFixedAmount", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfFixedAmountResponse")]
        System.Threading.Tasks.Task<OnChangeOfFixedAmountResponse> OnChangeOfFixedAmountAsync(OnChangeOfFixedAmountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfMktgCampaign", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfMktgCampaignResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfMktgCampaignEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeOfMktgCampaignResponse OnChangeOfMktgCampaign(OnChangeOfMktgCampaignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfMktgCampaign", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfMktgCampaignResponse")]
        System.Threading.Tasks.Task<OnChangeOfMktgCampaignResponse> OnChangeOfMktgCampaignAsync(OnChangeOfMktgCampaignRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfMktgEvnt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfMktgEvntResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfMktgEvntEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeOfMktgEvntResponse OnChangeOfMktgEvnt(OnChangeOfMktgEvntRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfMktgEvnt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfMktgEvntResponse")]
        System.Threading.Tasks.Task<OnChangeOfMktgEvntResponse> OnChangeOfMktgEvntAsync(OnChangeOfMktgEvntRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofPhaseID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofPhaseIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofPhaseIDEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeofPhaseIDResponse OnChangeofPhaseID(OnChangeofPhaseIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofPhaseID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofPhaseIDResponse")]
        System.Threading.Tasks.Task<OnChangeofPhaseIDResponse> OnChangeofPhaseIDAsync(OnChangeofPhaseIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofSoldToCreditCheck", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofSoldToCreditCheckResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofSoldToCreditCheckEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeofSoldToCreditCheckResponse OnChangeofSoldToCreditCheck(OnChangeofSoldToCreditCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofSoldToCreditCheck", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofSoldToCreditCheckResponse")]
        System.Threading.Tasks.Task<OnChangeofSoldToCreditCheckResponse> OnChangeofSoldToCreditCheckAsync(OnChangeofSoldToCreditCheckRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfTaxAmt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfTaxAmtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfTaxAmtEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeOfTaxAmtResponse OnChangeOfTaxAmt(OnChangeOfTaxAmtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfTaxAmt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfTaxAmtResponse")]
        System.Threading.Tasks.Task<OnChangeOfTaxAmtResponse> OnChangeOfTaxAmtAsync(OnChangeOfTaxAmtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfTaxPercent", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfTaxPercentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfTaxPercentEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeOfTaxPercentResponse OnChangeOfTaxPercent(OnChangeOfTaxPercentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfTaxPercent", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeOfTaxPercentResponse")]
        System.Threading.Tasks.Task<OnChangeOfTaxPercentResponse> OnChangeOfTaxPercentAsync(OnChangeOfTaxPercentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofTaxRgn", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofTaxRgnResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofTaxRgnEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeofTaxRgnResponse OnChangeofTaxRgn(OnChangeofTaxRgnRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofTaxRgn", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeofTaxRgnResponse")]
        System.Threading.Tasks.Task<OnChangeofTaxRgnResponse> OnChangeofTaxRgnAsync(OnChangeofTaxRgnRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeRateCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeRateCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeRateCodeEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeRateCodeResponse OnChangeRateCode(OnChangeRateCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeRateCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeRateCodeResponse")]
        System.Threading.Tasks.Task<OnChangeRateCodeResponse> OnChangeRateCodeAsync(OnChangeRateCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeTaxableAmt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeTaxableAmtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeTaxableAmtEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeTaxableAmtResponse OnChangeTaxableAmt(OnChangeTaxableAmtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeTaxableAmt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeTaxableAmtResponse")]
        System.Threading.Tasks.Task<OnChangeTaxableAmtResponse> OnChangeTaxableAmtAsync(OnChangeTaxableAmtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeTaxCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeTaxCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeTaxCodeEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeTaxCodeResponse OnChangeTaxCode(OnChangeTaxCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeTaxCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OnChangeTaxCodeResponse")]
        System.Threading.Tasks.Task<OnChangeTaxCodeResponse> OnChangeTaxCodeAsync(OnChangeTaxCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewContracts", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewContractsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewContractsEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OrderDtlGetNewContractsResponse OrderDtlGetNewContracts(OrderDtlGetNewContractsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewContracts", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewContractsResponse")]
        System.Threading.Tasks.Task<OrderDtlGetNewContractsResponse> OrderDtlGetNewContractsAsync(OrderDtlGetNewContractsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewCounterSale", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewCounterSaleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewCounterSaleEpico" +
            "rFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OrderDtlGetNewCounterSaleResponse OrderDtlGetNewCounterSale(OrderDtlGetNewCounterSaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewCounterSale", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewCounterSaleResponse")]
        System.Threading.Tasks.Task<OrderDtlGetNewCounterSaleResponse> OrderDtlGetNewCounterSaleAsync(OrderDtlGetNewCounterSaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewFromQuote", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewFromQuoteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewFromQuoteEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OrderDtlGetNewFromQuoteResponse OrderDtlGetNewFromQuote(OrderDtlGetNewFromQuoteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewFromQuote", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OrderDtlGetNewFromQuoteResponse")]
        System.Threading.Tasks.Task<OrderDtlGetNewFromQuoteResponse> OrderDtlGetNewFromQuoteAsync(OrderDtlGetNewFromQuoteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OverCreditLimitUpdateAllowed", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OverCreditLimitUpdateAllowedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OverCreditLimitUpdateAllowed" +
            "EpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lUpdateAllowed")]
        bool OverCreditLimitUpdateAllowed(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/OverCreditLimitUpdateAllowed", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/OverCreditLimitUpdateAllowedResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="lUpdateAllowed")]
        System.Threading.Tasks.Task<bool> OverCreditLimitUpdateAllowedAsync(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/PhantomComponents", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/PhantomComponentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/PhantomComponentsEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        PhantomComponentsResponse PhantomComponents(PhantomComponentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/PhantomComponents", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/PhantomComponentsResponse")]
        System.Threading.Tasks.Task<PhantomComponentsResponse> PhantomComponentsAsync(PhantomComponentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ProcessCounterSale", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ProcessCounterSaleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ProcessCounterSaleEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ProcessCounterSaleResponse ProcessCounterSale(ProcessCounterSaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ProcessCounterSale", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ProcessCounterSaleResponse")]
        System.Threading.Tasks.Task<ProcessCounterSaleResponse> ProcessCounterSaleAsync(ProcessCounterSaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ProcessQuickEntry", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ProcessQuickEntryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ProcessQuickEntryEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ProcessQuickEntryResponse ProcessQuickEntry(ProcessQuickEntryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ProcessQuickEntry", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ProcessQuickEntryResponse")]
        System.Threading.Tasks.Task<ProcessQuickEntryResponse> ProcessQuickEntryAsync(ProcessQuickEntryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHed", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewOrderHedResponse GetNewOrderHed(GetNewOrderHedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHed", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedResponse")]
        System.Threading.Tasks.Task<GetNewOrderHedResponse> GetNewOrderHedAsync(GetNewOrderHedRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedAttch", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedAttchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedAttchEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewOrderHedAttchResponse GetNewOrderHedAttch(GetNewOrderHedAttchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedAttch", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedAttchResponse")]
        System.Threading.Tasks.Task<GetNewOrderHedAttchResponse> GetNewOrderHedAttchAsync(GetNewOrderHedAttchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOHOrderMsc", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOHOrderMscResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOHOrderMscEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewOHOrderMscResponse GetNewOHOrderMsc(GetNewOHOrderMscRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOHOrderMsc", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOHOrderMscResponse")]
        System.Threading.Tasks.Task<GetNewOHOrderMscResponse> GetNewOHOrderMscAsync(GetNewOHOrderMscRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderDtl", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderDtlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderDtlEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewOrderDtlResponse GetNewOrderDtl(GetNewOrderDtlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderDtl", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderDtlResponse")]
        System.Threading.Tasks.Task<GetNewOrderDtlResponse> GetNewOrderDtlAsync(GetNewOrderDtlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderDtlAttch", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderDtlAttchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderDtlAttchEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewOrderDtlAttchResponse GetNewOrderDtlAttch(GetNewOrderDtlAttchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderDtlAttch", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderDtlAttchResponse")]
        System.Threading.Tasks.Task<GetNewOrderDtlAttchResponse> GetNewOrderDtlAttchAsync(GetNewOrderDtlAttchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderMsc", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderMscResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderMscEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewOrderMscResponse GetNewOrderMsc(GetNewOrderMscRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderMsc", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderMscResponse")]
        System.Threading.Tasks.Task<GetNewOrderMscResponse> GetNewOrderMscAsync(GetNewOrderMscRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderRel", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderRelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderRelEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewOrderRelResponse GetNewOrderRel(GetNewOrderRelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderRel", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderRelResponse")]
        System.Threading.Tasks.Task<GetNewOrderRelResponse> GetNewOrderRelAsync(GetNewOrderRelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderRelTax", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderRelTaxResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderRelTaxEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewOrderRelTaxResponse GetNewOrderRelTax(GetNewOrderRelTaxRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderRelTax", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderRelTaxResponse")]
        System.Threading.Tasks.Task<GetNewOrderRelTaxResponse> GetNewOrderRelTaxAsync(GetNewOrderRelTaxRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedUPS", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedUPSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedUPSEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewOrderHedUPSResponse GetNewOrderHedUPS(GetNewOrderHedUPSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedUPS", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetNewOrderHedUPSResponse")]
        System.Threading.Tasks.Task<GetNewOrderHedUPSResponse> GetNewOrderHedUPSAsync(GetNewOrderHedUPSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/DeleteByID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/DeleteByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/DeleteByIDEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void DeleteByID(int orderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/DeleteByID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/DeleteByIDResponse")]
        System.Threading.Tasks.Task DeleteByIDAsync(int orderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetByID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetByIDEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset GetByID(int orderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetByID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetByIDResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> GetByIDAsync(int orderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetList", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetListEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetListResponse GetList(GetListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetList", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetListResponse")]
        System.Threading.Tasks.Task<GetListResponse> GetListAsync(GetListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetRows", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetRowsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetRowsEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetRowsResponse GetRows(GetRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetRows", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetRowsResponse")]
        System.Threading.Tasks.Task<GetRowsResponse> GetRowsAsync(GetRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBySysRowID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBySysRowIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBySysRowIDEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset GetBySysRowID(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBySysRowID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBySysRowIDResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> GetBySysRowIDAsync(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBySysRowIDsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBySysRowIDsEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset GetBySysRowIDs(System.Guid[] ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetBySysRowIDsResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> GetBySysRowIDsAsync(System.Guid[] ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/Update", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        UpdateResponse Update(UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/Update", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateResponse")]
        System.Threading.Tasks.Task<UpdateResponse> UpdateAsync(UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateExt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateExtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateExtEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        UpdateExtResponse UpdateExt(UpdateExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateExt", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/UpdateExtResponse")]
        System.Threading.Tasks.Task<UpdateExtResponse> UpdateExtAsync(UpdateExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/getBreakListCodeDesc", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/getBreakListCodeDescResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/getBreakListCodeDescEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string getBreakListCodeDesc(string pcListCode, string pcPartNum, string pcLineWarehouse, string pcCurrencyCode, System.Nullable<System.DateTime> pdtOrderDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/getBreakListCodeDesc", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/getBreakListCodeDescResponse")]
        System.Threading.Tasks.Task<string> getBreakListCodeDescAsync(string pcListCode, string pcPartNum, string pcLineWarehouse, string pcCurrencyCode, System.Nullable<System.DateTime> pdtOrderDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ApplyOrderBasedDiscounts", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ApplyOrderBasedDiscountsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ApplyOrderBasedDiscountsEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SalesOrderTableset ApplyOrderBasedDiscounts(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ApplyOrderBasedDiscounts", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ApplyOrderBasedDiscountsResponse")]
        System.Threading.Tasks.Task<SalesOrderTableset> ApplyOrderBasedDiscountsAsync(int iOrderNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetCodeDescList", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetCodeDescListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetCodeDescListEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetCodeDescList(string tableName, string fieldName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/GetCodeDescList", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/GetCodeDescListResponse")]
        System.Threading.Tasks.Task<string> GetCodeDescListAsync(string tableName, string fieldName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/NegativeInventoryTest", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/NegativeInventoryTestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/NegativeInventoryTestEpico" +
            "rFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        NegativeInventoryTestResponse NegativeInventoryTest(NegativeInventoryTestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/NegativeInventoryTest", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/NegativeInventoryTestResponse")]
        System.Threading.Tasks.Task<NegativeInventoryTestResponse> NegativeInventoryTestAsync(NegativeInventoryTestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CCClear", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CCClearResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CCClearEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CCClearResponse CCClear(CCClearRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CCClear", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CCClearResponse")]
        System.Threading.Tasks.Task<CCClearResponse> CCClearAsync(CCClearRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CCLoadTranData", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CCLoadTranDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CCLoadTranDataEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CCLoadTranDataResponse CCLoadTranData(CCLoadTranDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CCLoadTranData", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CCLoadTranDataResponse")]
        System.Threading.Tasks.Task<CCLoadTranDataResponse> CCLoadTranDataAsync(CCLoadTranDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CCProcessCard", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CCProcessCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CCProcessCardEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CCProcessCardResponse CCProcessCard(CCProcessCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/CCProcessCard", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/CCProcessCardResponse")]
        System.Threading.Tasks.Task<CCProcessCardResponse> CCProcessCardAsync(CCProcessCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeBTCustIDMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeBTCustIDMasterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeBTCustIDMasterEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeBTCustIDMasterResponse ChangeBTCustIDMaster(ChangeBTCustIDMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeBTCustIDMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeBTCustIDMasterResponse")]
        System.Threading.Tasks.Task<ChangeBTCustIDMasterResponse> ChangeBTCustIDMasterAsync(ChangeBTCustIDMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCardNumber", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCardNumberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCardNumberEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeCardNumberResponse ChangeCardNumber(ChangeCardNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCardNumber", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCardNumberResponse")]
        System.Threading.Tasks.Task<ChangeCardNumberResponse> ChangeCardNumberAsync(ChangeCardNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCCAmounts", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCCAmountsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCCAmountsEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeCCAmountsResponse ChangeCCAmounts(ChangeCCAmountsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCCAmounts", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCCAmountsResponse")]
        System.Threading.Tasks.Task<ChangeCCAmountsResponse> ChangeCCAmountsAsync(ChangeCCAmountsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCommissionable", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCommissionableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCommissionableEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeCommissionableResponse ChangeCommissionable(ChangeCommissionableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCommissionable", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCommissionableResponse")]
        System.Threading.Tasks.Task<ChangeCommissionableResponse> ChangeCommissionableAsync(ChangeCommissionableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeContractNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeContractNumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeContractNumEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeContractNumResponse ChangeContractNum(ChangeContractNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeContractNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeContractNumResponse")]
        System.Threading.Tasks.Task<ChangeContractNumResponse> ChangeContractNumAsync(ChangeContractNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeContractNumMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeContractNumMasterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeContractNumMasterEpi" +
            "corFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeContractNumMasterResponse ChangeContractNumMaster(ChangeContractNumMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeContractNumMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeContractNumMasterResponse")]
        System.Threading.Tasks.Task<ChangeContractNumMasterResponse> ChangeContractNumMasterAsync(ChangeContractNumMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCounterSale", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCounterSaleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCounterSaleEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeCounterSaleResponse ChangeCounterSale(ChangeCounterSaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCounterSale", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCounterSaleResponse")]
        System.Threading.Tasks.Task<ChangeCounterSaleResponse> ChangeCounterSaleAsync(ChangeCounterSaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCreditExp", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCreditExpResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCreditExpEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeCreditExpResponse ChangeCreditExp(ChangeCreditExpRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCreditExp", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCreditExpResponse")]
        System.Threading.Tasks.Task<ChangeCreditExpResponse> ChangeCreditExpAsync(ChangeCreditExpRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCurrencyCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCurrencyCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCurrencyCodeEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeCurrencyCodeResponse ChangeCurrencyCode(ChangeCurrencyCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCurrencyCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCurrencyCodeResponse")]
        System.Threading.Tasks.Task<ChangeCurrencyCodeResponse> ChangeCurrencyCodeAsync(ChangeCurrencyCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCustomer", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCustomerEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeCustomerResponse ChangeCustomer(ChangeCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCustomer", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeCustomerResponse")]
        System.Threading.Tasks.Task<ChangeCustomerResponse> ChangeCustomerAsync(ChangeCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangedCardNumber", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangedCardNumberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangedCardNumberEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangedCardNumberResponse ChangedCardNumber(ChangedCardNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangedCardNumber", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangedCardNumberResponse")]
        System.Threading.Tasks.Task<ChangedCardNumberResponse> ChangedCardNumberAsync(ChangedCardNumberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscBreakListCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscBreakListCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscBreakListCodeEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeDiscBreakListCodeResponse ChangeDiscBreakListCode(ChangeDiscBreakListCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscBreakListCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscBreakListCodeResponse")]
        System.Threading.Tasks.Task<ChangeDiscBreakListCodeResponse> ChangeDiscBreakListCodeAsync(ChangeDiscBreakListCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscountAmount", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscountAmountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscountAmountEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeDiscountAmountResponse ChangeDiscountAmount(ChangeDiscountAmountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscountAmount", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscountAmountResponse")]
        System.Threading.Tasks.Task<ChangeDiscountAmountResponse> ChangeDiscountAmountAsync(ChangeDiscountAmountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscountPercent", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscountPercentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscountPercentEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeDiscountPercentResponse ChangeDiscountPercent(ChangeDiscountPercentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscountPercent", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeDiscountPercentResponse")]
        System.Threading.Tasks.Task<ChangeDiscountPercentResponse> ChangeDiscountPercentAsync(ChangeDiscountPercentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeERSOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeERSOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeERSOrderEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeERSOrderResponse ChangeERSOrder(ChangeERSOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeERSOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeERSOrderResponse")]
        System.Threading.Tasks.Task<ChangeERSOrderResponse> ChangeERSOrderAsync(ChangeERSOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeGroup", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeGroupEpicorFaultDet" +
            "ailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeGroupResponse ChangeGroup(ChangeGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeGroup", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeGroupResponse")]
        System.Threading.Tasks.Task<ChangeGroupResponse> ChangeGroupAsync(ChangeGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeHedUseOTS", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeHedUseOTSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeHedUseOTSEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeHedUseOTSResponse ChangeHedUseOTS(ChangeHedUseOTSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeHedUseOTS", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeHedUseOTSResponse")]
        System.Threading.Tasks.Task<ChangeHedUseOTSResponse> ChangeHedUseOTSAsync(ChangeHedUseOTSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeKitPricing", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeKitPricingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeKitPricingEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeKitPricingResponse ChangeKitPricing(ChangeKitPricingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeKitPricing", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeKitPricingResponse")]
        System.Threading.Tasks.Task<ChangeKitPricingResponse> ChangeKitPricingAsync(ChangeKitPricingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeKitQtyPer", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeKitQtyPerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeKitQtyPerEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeKitQtyPerResponse ChangeKitQtyPer(ChangeKitQtyPerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeKitQtyPer", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeKitQtyPerResponse")]
        System.Threading.Tasks.Task<ChangeKitQtyPerResponse> ChangeKitQtyPerAsync(ChangeKitQtyPerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMake", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMakeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMakeEpicorFaultDetai" +
            "lFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeMakeResponse ChangeMake(ChangeMakeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMake", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMakeResponse")]
        System.Threading.Tasks.Task<ChangeMakeResponse> ChangeMakeAsync(ChangeMakeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeManualTaxCalc", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeManualTaxCalcResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeManualTaxCalcEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeManualTaxCalcResponse ChangeManualTaxCalc(ChangeManualTaxCalcRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeManualTaxCalc", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeManualTaxCalcResponse")]
        System.Threading.Tasks.Task<ChangeManualTaxCalcResponse> ChangeManualTaxCalcAsync(ChangeManualTaxCalcRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscAmount", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscAmountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscAmountEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeMiscAmountResponse ChangeMiscAmount(ChangeMiscAmountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscAmount", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscAmountResponse")]
        System.Threading.Tasks.Task<ChangeMiscAmountResponse> ChangeMiscAmountAsync(ChangeMiscAmountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscCodeEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeMiscCodeResponse ChangeMiscCode(ChangeMiscCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscCodeResponse")]
        System.Threading.Tasks.Task<ChangeMiscCodeResponse> ChangeMiscCodeAsync(ChangeMiscCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscPercent", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscPercentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscPercentEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeMiscPercentResponse ChangeMiscPercent(ChangeMiscPercentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscPercent", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeMiscPercentResponse")]
        System.Threading.Tasks.Task<ChangeMiscPercentResponse> ChangeMiscPercentAsync(ChangeMiscPercentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNeedByDate", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNeedByDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNeedByDateEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeNeedByDateResponse ChangeNeedByDate(ChangeNeedByDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNeedByDate", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNeedByDateResponse")]
        System.Threading.Tasks.Task<ChangeNeedByDateResponse> ChangeNeedByDateAsync(ChangeNeedByDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNewNeedByDate", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNewNeedByDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNewNeedByDateEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeNewNeedByDateResponse ChangeNewNeedByDate(ChangeNewNeedByDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNewNeedByDate", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNewNeedByDateResponse")]
        System.Threading.Tasks.Task<ChangeNewNeedByDateResponse> ChangeNewNeedByDateAsync(ChangeNewNeedByDateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNewSellingQuantity", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNewSellingQuantityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNewSellingQuantityEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeNewSellingQuantityResponse ChangeNewSellingQuantity(ChangeNewSellingQuantityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNewSellingQuantity", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeNewSellingQuantityResponse")]
        System.Threading.Tasks.Task<ChangeNewSellingQuantityResponse> ChangeNewSellingQuantityAsync(ChangeNewSellingQuantityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeODtlWarehouse", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeODtlWarehouseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeODtlWarehouseEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeODtlWarehouseResponse ChangeODtlWarehouse(ChangeODtlWarehouseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeODtlWarehouse", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeODtlWarehouseResponse")]
        System.Threading.Tasks.Task<ChangeODtlWarehouseResponse> ChangeODtlWarehouseAsync(ChangeODtlWarehouseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelBuyToOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelBuyToOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelBuyToOrderEpi" +
            "corFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOrderRelBuyToOrderResponse ChangeOrderRelBuyToOrder(ChangeOrderRelBuyToOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelBuyToOrder", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelBuyToOrderResponse")]
        System.Threading.Tasks.Task<ChangeOrderRelBuyToOrderResponse> ChangeOrderRelBuyToOrderAsync(ChangeOrderRelBuyToOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelDropShip", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelDropShipResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelDropShipEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOrderRelDropShipResponse ChangeOrderRelDropShip(ChangeOrderRelDropShipRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelDropShip", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelDropShipResponse")]
        System.Threading.Tasks.Task<ChangeOrderRelDropShipResponse> ChangeOrderRelDropShipAsync(ChangeOrderRelDropShipRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelMarkForNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelMarkForNumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelMarkForNumEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOrderRelMarkForNumResponse ChangeOrderRelMarkForNum(ChangeOrderRelMarkForNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelMarkForNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelMarkForNumResponse")]
        System.Threading.Tasks.Task<ChangeOrderRelMarkForNumResponse> ChangeOrderRelMarkForNumAsync(ChangeOrderRelMarkForNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelMFCustID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelMFCustIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelMFCustIDEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOrderRelMFCustIDResponse ChangeOrderRelMFCustID(ChangeOrderRelMFCustIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelMFCustID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelMFCustIDResponse")]
        System.Threading.Tasks.Task<ChangeOrderRelMFCustIDResponse> ChangeOrderRelMFCustIDAsync(ChangeOrderRelMFCustIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipTo", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOrderRelShipToResponse ChangeOrderRelShipTo(ChangeOrderRelShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipTo", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToResponse")]
        System.Threading.Tasks.Task<ChangeOrderRelShipToResponse> ChangeOrderRelShipToAsync(ChangeOrderRelShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToContact", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToContactResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToContactE" +
            "picorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOrderRelShipToContactResponse ChangeOrderRelShipToContact(ChangeOrderRelShipToContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToContact", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToContactResponse")]
        System.Threading.Tasks.Task<ChangeOrderRelShipToContactResponse> ChangeOrderRelShipToContactAsync(ChangeOrderRelShipToContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToCustID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToCustIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToCustIDEp" +
            "icorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOrderRelShipToCustIDResponse ChangeOrderRelShipToCustID(ChangeOrderRelShipToCustIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToCustID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelShipToCustIDResponse")]
        System.Threading.Tasks.Task<ChangeOrderRelShipToCustIDResponse> ChangeOrderRelShipToCustIDAsync(ChangeOrderRelShipToCustIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelUseOTMF", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelUseOTMFResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelUseOTMFEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOrderRelUseOTMFResponse ChangeOrderRelUseOTMF(ChangeOrderRelUseOTMFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelUseOTMF", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelUseOTMFResponse")]
        System.Threading.Tasks.Task<ChangeOrderRelUseOTMFResponse> ChangeOrderRelUseOTMFAsync(ChangeOrderRelUseOTMFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelVendorID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelVendorIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelVendorIDEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOrderRelVendorIDResponse ChangeOrderRelVendorID(ChangeOrderRelVendorIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelVendorID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOrderRelVendorIDResponse")]
        System.Threading.Tasks.Task<ChangeOrderRelVendorIDResponse> ChangeOrderRelVendorIDAsync(ChangeOrderRelVendorIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeORelWarehouse", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeORelWarehouseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeORelWarehouseEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeORelWarehouseResponse ChangeORelWarehouse(ChangeORelWarehouseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeORelWarehouse", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeORelWarehouseResponse")]
        System.Threading.Tasks.Task<ChangeORelWarehouseResponse> ChangeORelWarehouseAsync(ChangeORelWarehouseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOverrideDiscPriceList", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOverrideDiscPriceListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOverrideDiscPriceLis" +
            "tEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOverrideDiscPriceListResponse ChangeOverrideDiscPriceList(ChangeOverrideDiscPriceListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOverrideDiscPriceList", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOverrideDiscPriceListResponse")]
        System.Threading.Tasks.Task<ChangeOverrideDiscPriceListResponse> ChangeOverrideDiscPriceListAsync(ChangeOverrideDiscPriceListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOverridePriceList", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOverridePriceListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOverridePriceListEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeOverridePriceListResponse ChangeOverridePriceList(ChangeOverridePriceListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOverridePriceList", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeOverridePriceListResponse")]
        System.Threading.Tasks.Task<ChangeOverridePriceListResponse> ChangeOverridePriceListAsync(ChangeOverridePriceListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePartNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePartNumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePartNumEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangePartNumResponse ChangePartNum(ChangePartNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePartNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePartNumResponse")]
        System.Threading.Tasks.Task<ChangePartNumResponse> ChangePartNumAsync(ChangePartNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePartNumMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePartNumMasterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePartNumMasterEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangePartNumMasterResponse ChangePartNumMaster(ChangePartNumMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePartNumMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePartNumMasterResponse")]
        System.Threading.Tasks.Task<ChangePartNumMasterResponse> ChangePartNumMasterAsync(ChangePartNumMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePlant", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePlantResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePlantEpicorFaultDet" +
            "ailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangePlantResponse ChangePlant(ChangePlantRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePlant", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePlantResponse")]
        System.Threading.Tasks.Task<ChangePlantResponse> ChangePlantAsync(ChangePlantRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePriceList", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePriceListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePriceListEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangePriceListResponse ChangePriceList(ChangePriceListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePriceList", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePriceListResponse")]
        System.Threading.Tasks.Task<ChangePriceListResponse> ChangePriceListAsync(ChangePriceListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePricePerCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePricePerCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePricePerCodeEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangePricePerCodeResponse ChangePricePerCode(ChangePricePerCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePricePerCode", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangePricePerCodeResponse")]
        System.Threading.Tasks.Task<ChangePricePerCodeResponse> ChangePricePerCodeAsync(ChangePricePerCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuickEntryOption", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuickEntryOptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuickEntryOptionEpicor" +
            "FaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeQuickEntryOptionResponse ChangeQuickEntryOption(ChangeQuickEntryOptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuickEntryOption", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuickEntryOptionResponse")]
        System.Threading.Tasks.Task<ChangeQuickEntryOptionResponse> ChangeQuickEntryOptionAsync(ChangeQuickEntryOptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuoteLine", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuoteLineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuoteLineEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeQuoteLineResponse ChangeQuoteLine(ChangeQuoteLineRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuoteLine", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuoteLineResponse")]
        System.Threading.Tasks.Task<ChangeQuoteLineResponse> ChangeQuoteLineAsync(ChangeQuoteLineRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuoteQtyNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuoteQtyNumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuoteQtyNumEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeQuoteQtyNumResponse ChangeQuoteQtyNum(ChangeQuoteQtyNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuoteQtyNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeQuoteQtyNumResponse")]
        System.Threading.Tasks.Task<ChangeQuoteQtyNumResponse> ChangeQuoteQtyNumAsync(ChangeQuoteQtyNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRelUseOTS", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRelUseOTSResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRelUseOTSEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeRelUseOTSResponse ChangeRelUseOTS(ChangeRelUseOTSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRelUseOTS", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRelUseOTSResponse")]
        System.Threading.Tasks.Task<ChangeRelUseOTSResponse> ChangeRelUseOTSAsync(ChangeRelUseOTSRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRenewalNbr", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRenewalNbrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRenewalNbrEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeRenewalNbrResponse ChangeRenewalNbr(ChangeRenewalNbrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRenewalNbr", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRenewalNbrResponse")]
        System.Threading.Tasks.Task<ChangeRenewalNbrResponse> ChangeRenewalNbrAsync(ChangeRenewalNbrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRenewalNbrMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRenewalNbrMasterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRenewalNbrMasterEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeRenewalNbrMasterResponse ChangeRenewalNbrMaster(ChangeRenewalNbrMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRenewalNbrMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRenewalNbrMasterResponse")]
        System.Threading.Tasks.Task<ChangeRenewalNbrMasterResponse> ChangeRenewalNbrMasterAsync(ChangeRenewalNbrMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRevisionNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRevisionNumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRevisionNumEpicorFaul" +
            "tDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeRevisionNumResponse ChangeRevisionNum(ChangeRevisionNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRevisionNum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRevisionNumResponse")]
        System.Threading.Tasks.Task<ChangeRevisionNumResponse> ChangeRevisionNumAsync(ChangeRevisionNumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRevNumMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRevNumMasterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRevNumMasterEpicorFa" +
            "ultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeRevNumMasterResponse ChangeRevNumMaster(ChangeRevNumMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRevNumMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRevNumMasterResponse")]
        System.Threading.Tasks.Task<ChangeRevNumMasterResponse> ChangeRevNumMasterAsync(ChangeRevNumMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRMANum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRMANumResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRMANumEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeRMANumResponse ChangeRMANum(ChangeRMANumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRMANum", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeRMANumResponse")]
        System.Threading.Tasks.Task<ChangeRMANumResponse> ChangeRMANumAsync(ChangeRMANumRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSalesRep", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSalesRepResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSalesRepEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeSalesRepResponse ChangeSalesRep(ChangeSalesRepRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSalesRep", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSalesRepResponse")]
        System.Threading.Tasks.Task<ChangeSalesRepResponse> ChangeSalesRepAsync(ChangeSalesRepRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSalesUOM", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSalesUOMResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSalesUOMEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeSalesUOMResponse ChangeSalesUOM(ChangeSalesUOMRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSalesUOM", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSalesUOMResponse")]
        System.Threading.Tasks.Task<ChangeSalesUOMResponse> ChangeSalesUOMAsync(ChangeSalesUOMRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingQtyMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingQtyMasterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingQtyMasterEpic" +
            "orFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeSellingQtyMasterResponse ChangeSellingQtyMaster(ChangeSellingQtyMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingQtyMaster", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingQtyMasterResponse")]
        System.Threading.Tasks.Task<ChangeSellingQtyMasterResponse> ChangeSellingQtyMasterAsync(ChangeSellingQtyMasterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingQuantity", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingQuantityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingQuantityEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeSellingQuantityResponse ChangeSellingQuantity(ChangeSellingQuantityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingQuantity", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingQuantityResponse")]
        System.Threading.Tasks.Task<ChangeSellingQuantityResponse> ChangeSellingQuantityAsync(ChangeSellingQuantityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingReqQty", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingReqQtyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingReqQtyEpicorF" +
            "aultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeSellingReqQtyResponse ChangeSellingReqQty(ChangeSellingReqQtyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingReqQty", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeSellingReqQtyResponse")]
        System.Threading.Tasks.Task<ChangeSellingReqQtyResponse> ChangeSellingReqQtyAsync(ChangeSellingReqQtyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToContact", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToContactResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToContactEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeShipToContactResponse ChangeShipToContact(ChangeShipToContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToContact", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToContactResponse")]
        System.Threading.Tasks.Task<ChangeShipToContactResponse> ChangeShipToContactAsync(ChangeShipToContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToCustID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToCustIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToCustIDEpicorFau" +
            "ltDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        ChangeShipToCustIDResponse ChangeShipToCustID(ChangeShipToCustIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToCustID", ReplyAction="Erp:BO:SalesOrder/SalesOrderSvcContract/ChangeShipToCustIDResponse")]
        System.Threading.Tasks.Task<ChangeShipToCustIDResponse> ChangeShipToCustIDAsync(ChangeShipToCustIDRequest request);
    }
}
