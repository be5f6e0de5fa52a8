namespace Jalnotec.PaymentGateway.AuthorizeDotNet {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
public class batchStatisticType {
    
    private string accountTypeField;
    
    private decimal chargeAmountField;
    
    private int chargeCountField;
    
    private decimal refundAmountField;
    
    private int refundCountField;
    
    private int voidCountField;
    
    private int declineCountField;
    
    private int errorCountField;
    
    private decimal returnedItemAmountField;
    
    private bool returnedItemAmountFieldSpecified;
    
    private int returnedItemCountField;
    
    private bool returnedItemCountFieldSpecified;
    
    private decimal chargebackAmountField;
    
    private bool chargebackAmountFieldSpecified;
    
    private int chargebackCountField;
    
    private bool chargebackCountFieldSpecified;
    
    private int correctionNoticeCountField;
    
    private bool correctionNoticeCountFieldSpecified;
    
    private decimal chargeChargeBackAmountField;
    
    private bool chargeChargeBackAmountFieldSpecified;
    
    private int chargeChargeBackCountField;
    
    private bool chargeChargeBackCountFieldSpecified;
    
    private decimal refundChargeBackAmountField;
    
    private bool refundChargeBackAmountFieldSpecified;
    
    private int refundChargeBackCountField;
    
    private bool refundChargeBackCountFieldSpecified;
    
    private decimal chargeReturnedItemsAmountField;
    
    private bool chargeReturnedItemsAmountFieldSpecified;
    
    private int chargeReturnedItemsCountField;
    
    private bool chargeReturnedItemsCountFieldSpecified;
    
    private decimal refundReturnedItemsAmountField;
    
    private bool refundReturnedItemsAmountFieldSpecified;
    
    private int refundReturnedItemsCountField;
    
    private bool refundReturnedItemsCountFieldSpecified;
    
    public string accountType {
        get {
            return this.accountTypeField;
        }
        set {
            this.accountTypeField = value;
        }
    }
    
    public decimal chargeAmount {
        get {
            return this.chargeAmountField;
        }
        set {
            this.chargeAmountField = value;
        }
    }
    
    public int chargeCount {
        get {
            return this.chargeCountField;
        }
        set {
            this.chargeCountField = value;
        }
    }
    
    public decimal refundAmount {
        get {
            return this.refundAmountField;
        }
        set {
            this.refundAmountField = value;
        }
    }
    
    public int refundCount {
        get {
            return this.refundCountField;
        }
        set {
            this.refundCountField = value;
        }
    }
    
    public int voidCount {
        get {
            return this.voidCountField;
        }
        set {
            this.voidCountField = value;
        }
    }
    
    public int declineCount {
        get {
            return this.declineCountField;
        }
        set {
            this.declineCountField = value;
        }
    }
    
    public int errorCount {
        get {
            return this.errorCountField;
        }
        set {
            this.errorCountField = value;
        }
    }
    
    public decimal returnedItemAmount {
        get {
            return this.returnedItemAmountField;
        }
        set {
            this.returnedItemAmountField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool returnedItemAmountSpecified {
        get {
            return this.returnedItemAmountFieldSpecified;
        }
        set {
            this.returnedItemAmountFieldSpecified = value;
        }
    }
    
    public int returnedItemCount {
        get {
            return this.returnedItemCountField;
        }
        set {
            this.returnedItemCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool returnedItemCountSpecified {
        get {
            return this.returnedItemCountFieldSpecified;
        }
        set {
            this.returnedItemCountFieldSpecified = value;
        }
    }
    
    public decimal chargebackAmount {
        get {
            return this.chargebackAmountField;
        }
        set {
            this.chargebackAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool chargebackAmountSpecified {
        get {
            return this.chargebackAmountFieldSpecified;
        }
        set {
            this.chargebackAmountFieldSpecified = value;
        }
    }
    
    public int chargebackCount {
        get {
            return this.chargebackCountField;
        }
        set {
            this.chargebackCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool chargebackCountSpecified {
        get {
            return this.chargebackCountFieldSpecified;
        }
        set {
            this.chargebackCountFieldSpecified = value;
        }
    }
    
    public int correctionNoticeCount {
        get {
            return this.correctionNoticeCountField;
        }
        set {
            this.correctionNoticeCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool correctionNoticeCountSpecified {
        get {
            return this.correctionNoticeCountFieldSpecified;
        }
        set {
            this.correctionNoticeCountFieldSpecified = value;
        }
    }
    
    public decimal chargeChargeBackAmount {
        get {
            return this.chargeChargeBackAmountField;
        }
        set {
            this.chargeChargeBackAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool chargeChargeBackAmountSpecified {
        get {
            return this.chargeChargeBackAmountFieldSpecified;
        }
        set {
            this.chargeChargeBackAmountFieldSpecified = value;
        }
    }
    
    public int chargeChargeBackCount {
        get {
            return this.chargeChargeBackCountField;
        }
        set {
            this.chargeChargeBackCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool chargeChargeBackCountSpecified {
        get {
            return this.chargeChargeBackCountFieldSpecified;
        }
        set {
            this.chargeChargeBackCountFieldSpecified = value;
        }
    }
    
    public decimal refundChargeBackAmount {
        get {
            return this.refundChargeBackAmountField;
        }
        set {
            this.refundChargeBackAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool refundChargeBackAmountSpecified {
        get {
            return this.refundChargeBackAmountFieldSpecified;
        }
        set {
            this.refundChargeBackAmountFieldSpecified = value;
        }
    }
    
    public int refundChargeBackCount {
        get {
            return this.refundChargeBackCountField;
        }
        set {
            this.refundChargeBackCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool refundChargeBackCountSpecified {
        get {
            return this.refundChargeBackCountFieldSpecified;
        }
        set {
            this.refundChargeBackCountFieldSpecified = value;
        }
    }
    
    public decimal chargeReturnedItemsAmount {
        get {
            return this.chargeReturnedItemsAmountField;
        }
        set {
            this.chargeReturnedItemsAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool chargeReturnedItemsAmountSpecified {
        get {
            return this.chargeReturnedItemsAmountFieldSpecified;
        }
        set {
            this.chargeReturnedItemsAmountFieldSpecified = value;
        }
    }
    
    public int chargeReturnedItemsCount {
        get {
            return this.chargeReturnedItemsCountField;
        }
        set {
            this.chargeReturnedItemsCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool chargeReturnedItemsCountSpecified {
        get {
            return this.chargeReturnedItemsCountFieldSpecified;
        }
        set {
            this.chargeReturnedItemsCountFieldSpecified = value;
        }
    }
    
    public decimal refundReturnedItemsAmount {
        get {
            return this.refundReturnedItemsAmountField;
        }
        set {
            this.refundReturnedItemsAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool refundReturnedItemsAmountSpecified {
        get {
            return this.refundReturnedItemsAmountFieldSpecified;
        }
        set {
            this.refundReturnedItemsAmountFieldSpecified = value;
        }
    }
    
    public int refundReturnedItemsCount {
        get {
            return this.refundReturnedItemsCountField;
        }
        set {
            this.refundReturnedItemsCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool refundReturnedItemsCountSpecified {
        get {
            return this.refundReturnedItemsCountFieldSpecified;
        }
        set {
            this.refundReturnedItemsCountFieldSpecified = value;
        }
    }
}
}
