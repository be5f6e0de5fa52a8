namespace Jalnotec.PaymentGateway.AuthorizeDotNet {

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
public class customerDataType {
    
    private customerTypeEnum typeField;
    
    private bool typeFieldSpecified;
    
    private string idField;
    
    private string emailField;
    
    private driversLicenseType driversLicenseField;
    
    private string taxIdField;
    
    public customerTypeEnum type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool typeSpecified {
        get {
            return this.typeFieldSpecified;
        }
        set {
            this.typeFieldSpecified = value;
        }
    }
    
    public string id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string email {
        get {
            return this.emailField;
        }
        set {
            this.emailField = value;
        }
    }
    
    public driversLicenseType driversLicense {
        get {
            return this.driversLicenseField;
        }
        set {
            this.driversLicenseField = value;
        }
    }
    
    public string taxId {
        get {
            return this.taxIdField;
        }
        set {
            this.taxIdField = value;
        }
    }
}
}
