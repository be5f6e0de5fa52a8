namespace Jalnotec.PaymentGateway.Cenpos.AdministrationWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Discount", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class Discount {
        
        private string CardTypeField;
        
        private string CardTypeDescriptionField;
        
        private string CardUsageField;
        
        private string CardUsageDescriptionField;
        
        private decimal DiscountValueField;
        
        private string ProductTypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardType {
            get {
                return this.CardTypeField;
            }
            set {
                this.CardTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardTypeDescription {
            get {
                return this.CardTypeDescriptionField;
            }
            set {
                this.CardTypeDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardUsage {
            get {
                return this.CardUsageField;
            }
            set {
                this.CardUsageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardUsageDescription {
            get {
                return this.CardUsageDescriptionField;
            }
            set {
                this.CardUsageDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DiscountValue {
            get {
                return this.DiscountValueField;
            }
            set {
                this.DiscountValueField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductType {
            get {
                return this.ProductTypeField;
            }
            set {
                this.ProductTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HierarchyRole", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class HierarchyRole {
        
        private int HierarchyRoleIdField;
        
        private string NameField;
        
        private HierarchyRoleParameter[] ParameterListField;
        
        private MerchantUserPrivilege[] PrivilegeListField;
        
        private int RoleIdField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HierarchyRoleId {
            get {
                return this.HierarchyRoleIdField;
            }
            set {
                this.HierarchyRoleIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HierarchyRoleParameter[] ParameterList {
            get {
                return this.ParameterListField;
            }
            set {
                this.ParameterListField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MerchantUserPrivilege[] PrivilegeList {
            get {
                return this.PrivilegeListField;
            }
            set {
                this.PrivilegeListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoleId {
            get {
                return this.RoleIdField;
            }
            set {
                this.RoleIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HierarchyRoleParameter", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class HierarchyRoleParameter {
        
        private string NameField;

        private short OptionField;
        
        private bool SendEmailAlertField;
        
        private System.Nullable<decimal> TriggerAmountField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public short Option {
            get {
                return this.OptionField;
            }
            set {
                this.OptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendEmailAlert {
            get {
                return this.SendEmailAlertField;
            }
            set {
                this.SendEmailAlertField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<decimal> TriggerAmount {
            get {
                return this.TriggerAmountField;
            }
            set {
                this.TriggerAmountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GeoLocationConfiguration", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class GeoLocationConfiguration {
        
        private string[] AllowedGeoLocationListField;
        
        private string[] AllowedImeiListField;
        
        private string[] AllowedIpAddressListField;
        
        private string[] BlockedIpAddressListField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AllowedGeoLocationList {
            get {
                return this.AllowedGeoLocationListField;
            }
            set {
                this.AllowedGeoLocationListField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AllowedImeiList {
            get {
                return this.AllowedImeiListField;
            }
            set {
                this.AllowedImeiListField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AllowedIpAddressList {
            get {
                return this.AllowedIpAddressListField;
            }
            set {
                this.AllowedIpAddressListField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] BlockedIpAddressList {
            get {
                return this.BlockedIpAddressListField;
            }
            set {
                this.BlockedIpAddressListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LinkedGroupSharing", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class LinkedGroupSharing {
        
        private int LinkedGroupIdField;
        
        private bool ShareTokensField;
        
        private bool ShareTransactionsField;
        
        private bool ShareUsersField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LinkedGroupId {
            get {
                return this.LinkedGroupIdField;
            }
            set {
                this.LinkedGroupIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShareTokens {
            get {
                return this.ShareTokensField;
            }
            set {
                this.ShareTokensField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShareTransactions {
            get {
                return this.ShareTransactionsField;
            }
            set {
                this.ShareTransactionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShareUsers {
            get {
                return this.ShareUsersField;
            }
            set {
                this.ShareUsersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientWebServiceResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.Common")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.VirtualTerminalWebServiceResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.LoginNewResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.LogoutResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ChangePasswordResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.AddUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.DeleteUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetUserListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ChangeUserPasswordResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyMerchantResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetMerchantResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetDeviceListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.UnlockUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetRecurringSaleInformationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetBillingAgreementsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.AddRecurringSaleInformationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.DeleteRecurringSaleInformationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyRecurringSaleInformationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyMerchantParametersResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetMerchantParametersResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetInvoiceDetailResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.AddDiscountResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyDiscountResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetDiscountsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetIndustryProductsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetProductTypesResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetCardTypesResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetCardUsagesResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetAllRecurringSaleInformationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetRoleListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.AddHierarchyRoleResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyHierarchyRoleResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.DeleteHierarchyRoleResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetHierarchyRoleListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.PasswordResetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetGeoLocationConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyGeoLocationConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetLinkedUsersResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetLinkedMerchantsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ShareMultimerchantUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyUserLinkedGroupsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyMerchantLevel3TemplatesResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetTransArmorKeyResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.LoginResponse))]
    public partial class ClientWebServiceResponse {
        
        private string MessageField;
        
        private short ResultField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VirtualTerminalWebServiceResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.Common")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.LoginNewResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.LogoutResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ChangePasswordResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.AddUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.DeleteUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetUserListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ChangeUserPasswordResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyMerchantResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetMerchantResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetDeviceListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.UnlockUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetRecurringSaleInformationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetBillingAgreementsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.AddRecurringSaleInformationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.DeleteRecurringSaleInformationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyRecurringSaleInformationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyMerchantParametersResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetMerchantParametersResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetInvoiceDetailResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.AddDiscountResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyDiscountResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetDiscountsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetIndustryProductsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetProductTypesResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetCardTypesResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetCardUsagesResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetAllRecurringSaleInformationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetRoleListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.AddHierarchyRoleResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyHierarchyRoleResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.DeleteHierarchyRoleResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetHierarchyRoleListResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.PasswordResetResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetGeoLocationConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyGeoLocationConfigurationResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetLinkedUsersResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetLinkedMerchantsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ShareMultimerchantUserResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyUserLinkedGroupsResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.ModifyMerchantLevel3TemplatesResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.GetTransArmorKeyResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.LoginResponse))]
    public partial class VirtualTerminalWebServiceResponse : ClientWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginNewResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class LoginNewResponse : VirtualTerminalWebServiceResponse {
        
        private MerchantShort MerchantField;
        
        private MerchantUserShort UserField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MerchantShort Merchant {
            get {
                return this.MerchantField;
            }
            set {
                this.MerchantField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MerchantUserShort User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogoutResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class LogoutResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChangePasswordResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class ChangePasswordResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddUserResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class AddUserResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifyUserResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class ModifyUserResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteUserResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class DeleteUserResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetUserResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class GetUserResponse : VirtualTerminalWebServiceResponse {
        
        private MerchantUser UserField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MerchantUser User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetUserListResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class GetUserListResponse : VirtualTerminalWebServiceResponse {
        
        private MerchantUser[] UserListField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MerchantUser[] UserList {
            get {
                return this.UserListField;
            }
            set {
                this.UserListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChangeUserPasswordResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class ChangeUserPasswordResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifyMerchantResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class ModifyMerchantResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMerchantResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class GetMerchantResponse : VirtualTerminalWebServiceResponse {
        
        private Merchant MerchantField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Merchant Merchant {
            get {
                return this.MerchantField;
            }
            set {
                this.MerchantField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetDeviceListResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class GetDeviceListResponse : VirtualTerminalWebServiceResponse {
        
        private Device[] DeviceListField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Device[] DeviceList {
            get {
                return this.DeviceListField;
            }
            set {
                this.DeviceListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnlockUserResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class UnlockUserResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetRecurringSaleInformationResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class GetRecurringSaleInformationResponse : VirtualTerminalWebServiceResponse {
        
        private RecurringSaleInformation[] RecurringSaleInformationListField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecurringSaleInformation[] RecurringSaleInformationList {
            get {
                return this.RecurringSaleInformationListField;
            }
            set {
                this.RecurringSaleInformationListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetBillingAgreementsResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class GetBillingAgreementsResponse : VirtualTerminalWebServiceResponse {
        
        private BillingAgreementInformation[] BillingAgreementInformationListField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public BillingAgreementInformation[] BillingAgreementInformationList {
            get {
                return this.BillingAgreementInformationListField;
            }
            set {
                this.BillingAgreementInformationListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddRecurringSaleInformationResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class AddRecurringSaleInformationResponse : VirtualTerminalWebServiceResponse {
        
        private string CardTypeField;
        
        private bool IsCommercialField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardType {
            get {
                return this.CardTypeField;
            }
            set {
                this.CardTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCommercial {
            get {
                return this.IsCommercialField;
            }
            set {
                this.IsCommercialField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteRecurringSaleInformationResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class DeleteRecurringSaleInformationResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifyRecurringSaleInformationResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class ModifyRecurringSaleInformationResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifyMerchantParametersResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class ModifyMerchantParametersResponse : VirtualTerminalWebServiceResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMerchantParametersResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTer" +
        "minal.v6.Common")]
    public partial class GetMerchantParametersResponse : VirtualTerminalWebServiceResponse {
        
        private ParameterKeyValues[] ParameterKeyValuesListField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterKeyValues[] ParameterKeyValuesList {
            get {
                return this.ParameterKeyValuesListField;
            }
            set {
                this.ParameterKeyValuesListField = value;
            }
        }
    }
}
