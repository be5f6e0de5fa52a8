namespace Jalnotec.PaymentGateway.Cenpos.AdministrationWebService {
    using Jalnotec.PaymentGateway.Cenpos;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VirtualTerminalWebServiceRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTermin" +
        "al.Common")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SecureVirtualTerminalWebServiceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoginNewRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LogoutRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ChangePasswordRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetUserListRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ChangeUserPasswordRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyMerchantRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetMerchantRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetDeviceListRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UnlockUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetRecurringSaleInformationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetBillingAgreementsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddRecurringSaleInformationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteRecurringSaleInformationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyRecurringSaleInformationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyMerchantParametersRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetMerchantParametersRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetInvoiceDetailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddDiscountRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyDiscountRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetDiscountsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetIndustryProductsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetProductTypesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetCardTypesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetCardUsagesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetAllRecurringSaleInformationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetRoleListRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddHierarchyRoleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyHierarchyRoleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteHierarchyRoleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetHierarchyRoleListRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PasswordResetRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetGeoLocationConfigurationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyGeoLocationConfigurationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLinkedUsersRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLinkedMerchantsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ShareMultimerchantUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyUserLinkedGroupsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyMerchantLevel3TemplatesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetTransArmorKeyRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoginRequest))]
    public class VirtualTerminalWebServiceRequest {
        
        private int MerchantIdField;
        
        private string PasswordField;
        
        private string UserIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int MerchantId {
            get {
                return this.MerchantIdField;
            }
            set {
                this.MerchantIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecureVirtualTerminalWebServiceRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTermin" +
        "al.v6.Common")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoginNewRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LogoutRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ChangePasswordRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetUserListRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ChangeUserPasswordRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyMerchantRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetMerchantRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetDeviceListRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UnlockUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetRecurringSaleInformationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetBillingAgreementsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddRecurringSaleInformationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteRecurringSaleInformationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyRecurringSaleInformationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyMerchantParametersRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetMerchantParametersRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetInvoiceDetailRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddDiscountRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyDiscountRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetDiscountsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetIndustryProductsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetProductTypesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetCardTypesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetCardUsagesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetAllRecurringSaleInformationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetRoleListRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AddHierarchyRoleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyHierarchyRoleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DeleteHierarchyRoleRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetHierarchyRoleListRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PasswordResetRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetGeoLocationConfigurationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyGeoLocationConfigurationRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLinkedUsersRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetLinkedMerchantsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ShareMultimerchantUserRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyUserLinkedGroupsRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ModifyMerchantLevel3TemplatesRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetTransArmorKeyRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LoginRequest))]
    public class SecureVirtualTerminalWebServiceRequest : VirtualTerminalWebServiceRequest {
        
        private string GeoLocationInformationField;
        
        private string IMEIField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeoLocationInformation {
            get {
                return this.GeoLocationInformationField;
            }
            set {
                this.GeoLocationInformationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginNewRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTermin" +
        "al.v6.Common")]
    public class LoginNewRequest : SecureVirtualTerminalWebServiceRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogoutRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTermin" +
        "al.v6.Common")]
    public class LogoutRequest : SecureVirtualTerminalWebServiceRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChangePasswordRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTermin" +
        "al.v6.Common")]
    public class ChangePasswordRequest : SecureVirtualTerminalWebServiceRequest {
        
        private string NewPasswordField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewPassword {
            get {
                return this.NewPasswordField;
            }
            set {
                this.NewPasswordField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddUserRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTermin" +
        "al.v6.Common")]
    public class AddUserRequest : SecureVirtualTerminalWebServiceRequest {
        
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
}
