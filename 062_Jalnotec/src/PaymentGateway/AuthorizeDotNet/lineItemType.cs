namespace Jalnotec.PaymentGateway.AuthorizeDotNet {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
public class lineItemType {
    
    private string itemIdField;
    
    private string nameField;
    
    private string descriptionField;
    
    private decimal quantityField;
    
    private decimal unitPriceField;
    
    private bool taxableField;
    
    private bool taxableFieldSpecified;
    
    public string itemId {
        get {
            return this.itemIdField;
        }
        set {
            this.itemIdField = value;
        }
    }
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public string description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    public decimal quantity {
        get {
            return this.quantityField;
        }
        set {
            this.quantityField = value;
        }
    }
    
    public decimal unitPrice {
        get {
            return this.unitPriceField;
        }
        set {
            this.unitPriceField = value;
        }
    }
    
    public bool taxable {
        get {
            return this.taxableField;
        }
        set {
            this.taxableField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool taxableSpecified {
        get {
            return this.taxableFieldSpecified;
        }
        set {
            this.taxableFieldSpecified = value;
        }
    }
}
}
