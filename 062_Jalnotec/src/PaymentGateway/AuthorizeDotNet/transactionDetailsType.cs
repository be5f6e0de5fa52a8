namespace Jalnotec.PaymentGateway.AuthorizeDotNet {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
public class transactionDetailsType {
    
    private string transIdField;
    
    private string refTransIdField;
    
    private string splitTenderIdField;
    
    private System.DateTime submitTimeUTCField;
    
    private System.DateTime submitTimeLocalField;
    
    private string transactionTypeField;
    
    private string transactionStatusField;
    
    private int responseCodeField;
    
    private int responseReasonCodeField;
    
    private subscriptionPaymentType subscriptionField;
    
    private string responseReasonDescriptionField;
    
    private string authCodeField;
    
    private string aVSResponseField;
    
    private string cardCodeResponseField;
    
    private string cAVVResponseField;
    
    private string fDSFilterActionField;
    
    private FDSFilterType[] fDSFiltersField;
    
    private batchDetailsType batchField;
    
    private orderExType orderField;
    
    private decimal requestedAmountField;
    
    private bool requestedAmountFieldSpecified;
    
    private decimal authAmountField;
    
    private decimal settleAmountField;
    
    private extendedAmountType taxField;
    
    private extendedAmountType shippingField;
    
    private extendedAmountType dutyField;
    
    private lineItemType[] lineItemsField;
    
    private decimal prepaidBalanceRemainingField;
    
    private bool prepaidBalanceRemainingFieldSpecified;
    
    private bool taxExemptField;
    
    private bool taxExemptFieldSpecified;
    
    private paymentMaskedType paymentField;
    
    private customerDataType customerField;
    
    private customerAddressType billToField;
    
    private nameAndAddressType shipToField;
    
    private bool recurringBillingField;
    
    private bool recurringBillingFieldSpecified;
    
    private string customerIPField;
    
    private string productField;
    
    private string entryModeField;
    
    private string marketTypeField;
    
    private string mobileDeviceIdField;
    
    private string customerSignatureField;
    
    private returnedItemType[] returnedItemsField;
    
    private solutionType solutionField;

    private transactionDetailsTypeTag[] emvDetailsField;

    private customerProfileIdType profileField;
    
    private extendedAmountType surchargeField;

    private string employeeIdField;

    private extendedAmountType tipField;

    public string transId {
        get {
            return this.transIdField;
        }
        set {
            this.transIdField = value;
        }
    }
    
    public string refTransId {
        get {
            return this.refTransIdField;
        }
        set {
            this.refTransIdField = value;
        }
    }
    
    public string splitTenderId {
        get {
            return this.splitTenderIdField;
        }
        set {
            this.splitTenderIdField = value;
        }
    }
    
    public System.DateTime submitTimeUTC {
        get {
            return this.submitTimeUTCField;
        }
        set {
            this.submitTimeUTCField = value;
        }
    }
    
    public System.DateTime submitTimeLocal {
        get {
            return this.submitTimeLocalField;
        }
        set {
            this.submitTimeLocalField = value;
        }
    }
    
    public string transactionType {
        get {
            return this.transactionTypeField;
        }
        set {
            this.transactionTypeField = value;
        }
    }
    
    public string transactionStatus {
        get {
            return this.transactionStatusField;
        }
        set {
            this.transactionStatusField = value;
        }
    }
    
    public int responseCode {
        get {
            return this.responseCodeField;
        }
        set {
            this.responseCodeField = value;
        }
    }
    
    public int responseReasonCode {
        get {
            return this.responseReasonCodeField;
        }
        set {
            this.responseReasonCodeField = value;
        }
    }
    
    public subscriptionPaymentType subscription {
        get {
            return this.subscriptionField;
        }
        set {
            this.subscriptionField = value;
        }
    }
    
    public string responseReasonDescription {
        get {
            return this.responseReasonDescriptionField;
        }
        set {
            this.responseReasonDescriptionField = value;
        }
    }
    
    public string authCode {
        get {
            return this.authCodeField;
        }
        set {
            this.authCodeField = value;
        }
    }
    
    public string AVSResponse {
        get {
            return this.aVSResponseField;
        }
        set {
            this.aVSResponseField = value;
        }
    }
    
    public string cardCodeResponse {
        get {
            return this.cardCodeResponseField;
        }
        set {
            this.cardCodeResponseField = value;
        }
    }
    
    public string CAVVResponse {
        get {
            return this.cAVVResponseField;
        }
        set {
            this.cAVVResponseField = value;
        }
    }
    
    public string FDSFilterAction {
        get {
            return this.fDSFilterActionField;
        }
        set {
            this.fDSFilterActionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItem("FDSFilter", IsNullable=false)]
    public FDSFilterType[] FDSFilters {
        get {
            return this.fDSFiltersField;
        }
        set {
            this.fDSFiltersField = value;
        }
    }
    
    public batchDetailsType batch {
        get {
            return this.batchField;
        }
        set {
            this.batchField = value;
        }
    }
    
    public orderExType order {
        get {
            return this.orderField;
        }
        set {
            this.orderField = value;
        }
    }
    
    public decimal requestedAmount {
        get {
            return this.requestedAmountField;
        }
        set {
            this.requestedAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool requestedAmountSpecified {
        get {
            return this.requestedAmountFieldSpecified;
        }
        set {
            this.requestedAmountFieldSpecified = value;
        }
    }
    
    public decimal authAmount {
        get {
            return this.authAmountField;
        }
        set {
            this.authAmountField = value;
        }
    }
    
    public decimal settleAmount {
        get {
            return this.settleAmountField;
        }
        set {
            this.settleAmountField = value;
        }
    }
    
    public extendedAmountType tax {
        get {
            return this.taxField;
        }
        set {
            this.taxField = value;
        }
    }
    
    public extendedAmountType shipping {
        get {
            return this.shippingField;
        }
        set {
            this.shippingField = value;
        }
    }
    
    public extendedAmountType duty {
        get {
            return this.dutyField;
        }
        set {
            this.dutyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItem("lineItem", IsNullable=false)]
    public lineItemType[] lineItems {
        get {
            return this.lineItemsField;
        }
        set {
            this.lineItemsField = value;
        }
    }
    
    public decimal prepaidBalanceRemaining {
        get {
            return this.prepaidBalanceRemainingField;
        }
        set {
            this.prepaidBalanceRemainingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool prepaidBalanceRemainingSpecified {
        get {
            return this.prepaidBalanceRemainingFieldSpecified;
        }
        set {
            this.prepaidBalanceRemainingFieldSpecified = value;
        }
    }
    
    public bool taxExempt {
        get {
            return this.taxExemptField;
        }
        set {
            this.taxExemptField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool taxExemptSpecified {
        get {
            return this.taxExemptFieldSpecified;
        }
        set {
            this.taxExemptFieldSpecified = value;
        }
    }
    
    public paymentMaskedType payment {
        get {
            return this.paymentField;
        }
        set {
            this.paymentField = value;
        }
    }
    
    public customerDataType customer {
        get {
            return this.customerField;
        }
        set {
            this.customerField = value;
        }
    }
    
    public customerAddressType billTo {
        get {
            return this.billToField;
        }
        set {
            this.billToField = value;
        }
    }
    
    public nameAndAddressType shipTo {
        get {
            return this.shipToField;
        }
        set {
            this.shipToField = value;
        }
    }
    
    public bool recurringBilling {
        get {
            return this.recurringBillingField;
        }
        set {
            this.recurringBillingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool recurringBillingSpecified {
        get {
            return this.recurringBillingFieldSpecified;
        }
        set {
            this.recurringBillingFieldSpecified = value;
        }
    }
    
    public string customerIP {
        get {
            return this.customerIPField;
        }
        set {
            this.customerIPField = value;
        }
    }
    
    public string product {
        get {
            return this.productField;
        }
        set {
            this.productField = value;
        }
    }
    
    public string entryMode {
        get {
            return this.entryModeField;
        }
        set {
            this.entryModeField = value;
        }
    }
    
    public string marketType {
        get {
            return this.marketTypeField;
        }
        set {
            this.marketTypeField = value;
        }
    }
    
    public string mobileDeviceId {
        get {
            return this.mobileDeviceIdField;
        }
        set {
            this.mobileDeviceIdField = value;
        }
    }
    
    public string customerSignature {
        get {
            return this.customerSignatureField;
        }
        set {
            this.customerSignatureField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItem("returnedItem", IsNullable=false)]
    public returnedItemType[] returnedItems {
        get {
            return this.returnedItemsField;
        }
        set {
            this.returnedItemsField = value;
        }
    }
    
    public solutionType solution {
        get {
            return this.solutionField;
        }
        set {
            this.solutionField = value;
        }
    }

    [System.Xml.Serialization.XmlArrayItem("tag", IsNullable=false)]
    public transactionDetailsTypeTag[] emvDetails {
        get {
            return this.emvDetailsField;
        }
        set {
            this.emvDetailsField = value;
        }
    }
    
    public customerProfileIdType profile {
        get {
            return this.profileField;
        }
        set {
            this.profileField = value;
        }
    }
    
    public extendedAmountType surcharge {
        get {
            return this.surchargeField;
        }
        set {
            this.surchargeField = value;
        }
    }

    public string employeeId {
        get {
            return this.employeeIdField;
        }
        set {
            this.employeeIdField = value;
        }
    }

    public extendedAmountType tip {
        get {
            return this.tipField;
        }
        set {
            this.tipField = value;
        }
    }
}
}
