namespace Jalnotec.PaymentGateway.Cenpos.AdministrationWebService {
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Jalnotec.PaymentGateway.Cenpos.AdministrationWebService.Administration")]
    public interface Administration {
        
        // CODEGEN: Generating message contract since the wrapper name (LoginRequest) of message LoginRequest does not match the default value (Login)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/Login", ReplyAction="http://tempuri.org/Administration/LoginResponse")]
        System.Threading.Tasks.Task<LoginResponse> LoginAsync(LoginRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LoginNewRequest) of message LoginNewRequest does not match the default value (LoginNew)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/LoginNew", ReplyAction="http://tempuri.org/Administration/LoginNewResponse")]
        System.Threading.Tasks.Task<LoginNewResponse> LoginNewAsync(LoginNewRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LogoutRequest) of message LogoutRequest does not match the default value (Logout)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/Logout", ReplyAction="http://tempuri.org/Administration/LogoutResponse")]
        System.Threading.Tasks.Task<LogoutResponse> LogoutAsync(LogoutRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ChangePasswordRequest) of message ChangePasswordRequest does not match the default value (ChangePassword)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ChangePassword", ReplyAction="http://tempuri.org/Administration/ChangePasswordResponse")]
        System.Threading.Tasks.Task<ChangePasswordResponse> ChangePasswordAsync(ChangePasswordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AddUserRequest) of message AddUserRequest does not match the default value (AddUser)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/AddUser", ReplyAction="http://tempuri.org/Administration/AddUserResponse")]
        System.Threading.Tasks.Task<AddUserResponse> AddUserAsync(AddUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ModifyUserRequest) of message ModifyUserRequest does not match the default value (ModifyUser)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ModifyUser", ReplyAction="http://tempuri.org/Administration/ModifyUserResponse")]
        System.Threading.Tasks.Task<ModifyUserResponse> ModifyUserAsync(ModifyUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteUserRequest) of message DeleteUserRequest does not match the default value (DeleteUser)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/DeleteUser", ReplyAction="http://tempuri.org/Administration/DeleteUserResponse")]
        System.Threading.Tasks.Task<DeleteUserResponse> DeleteUserAsync(DeleteUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUserRequest) of message GetUserRequest does not match the default value (GetUser)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetUser", ReplyAction="http://tempuri.org/Administration/GetUserResponse")]
        System.Threading.Tasks.Task<GetUserResponse> GetUserAsync(GetUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUserListRequest) of message GetUserListRequest does not match the default value (GetUserList)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetUserList", ReplyAction="http://tempuri.org/Administration/GetUserListResponse")]
        System.Threading.Tasks.Task<GetUserListResponse> GetUserListAsync(GetUserListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ChangeUserPasswordRequest) of message ChangeUserPasswordRequest does not match the default value (ChangeUserPassword)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ChangeUserPassword", ReplyAction="http://tempuri.org/Administration/ChangeUserPasswordResponse")]
        System.Threading.Tasks.Task<ChangeUserPasswordResponse> ChangeUserPasswordAsync(ChangeUserPasswordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ModifyMerchantRequest) of message ModifyMerchantRequest does not match the default value (ModifyMerchant)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ModifyMerchant", ReplyAction="http://tempuri.org/Administration/ModifyMerchantResponse")]
        System.Threading.Tasks.Task<ModifyMerchantResponse> ModifyMerchantAsync(ModifyMerchantRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetMerchantRequest) of message GetMerchantRequest does not match the default value (GetMerchant)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetMerchant", ReplyAction="http://tempuri.org/Administration/GetMerchantResponse")]
        System.Threading.Tasks.Task<GetMerchantResponse> GetMerchantAsync(GetMerchantRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDeviceListRequest) of message GetDeviceListRequest does not match the default value (GetDeviceList)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetDeviceList", ReplyAction="http://tempuri.org/Administration/GetDeviceListResponse")]
        System.Threading.Tasks.Task<GetDeviceListResponse> GetDeviceListAsync(GetDeviceListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UnlockUserRequest) of message UnlockUserRequest does not match the default value (UnlockUser)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/UnlockUser", ReplyAction="http://tempuri.org/Administration/UnlockUserResponse")]
        System.Threading.Tasks.Task<UnlockUserResponse> UnlockUserAsync(UnlockUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRecurringSaleInformationRequest) of message GetRecurringSaleInformationRequest does not match the default value (GetRecurringSaleInformation)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetRecurringSaleInformation", ReplyAction="http://tempuri.org/Administration/GetRecurringSaleInformationResponse")]
        System.Threading.Tasks.Task<GetRecurringSaleInformationResponse> GetRecurringSaleInformationAsync(GetRecurringSaleInformationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetBillingAgreementsRequest) of message GetBillingAgreementsRequest does not match the default value (GetBillingAgreements)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetBillingAgreements", ReplyAction="http://tempuri.org/Administration/GetBillingAgreementsResponse")]
        System.Threading.Tasks.Task<GetBillingAgreementsResponse> GetBillingAgreementsAsync(GetBillingAgreementsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AddRecurringSaleInformationRequest) of message AddRecurringSaleInformationRequest does not match the default value (AddRecurringSaleInformation)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/AddRecurringSaleInformation", ReplyAction="http://tempuri.org/Administration/AddRecurringSaleInformationResponse")]
        System.Threading.Tasks.Task<AddRecurringSaleInformationResponse> AddRecurringSaleInformationAsync(AddRecurringSaleInformationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteRecurringSaleInformationRequest) of message DeleteRecurringSaleInformationRequest does not match the default value (DeleteRecurringSaleInformation)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/DeleteRecurringSaleInformation", ReplyAction="http://tempuri.org/Administration/DeleteRecurringSaleInformationResponse")]
        System.Threading.Tasks.Task<DeleteRecurringSaleInformationResponse> DeleteRecurringSaleInformationAsync(DeleteRecurringSaleInformationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ModifyRecurringSaleInformationRequest) of message ModifyRecurringSaleInformationRequest does not match the default value (ModifyRecurringSaleInformation)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ModifyRecurringSaleInformation", ReplyAction="http://tempuri.org/Administration/ModifyRecurringSaleInformationResponse")]
        System.Threading.Tasks.Task<ModifyRecurringSaleInformationResponse> ModifyRecurringSaleInformationAsync(ModifyRecurringSaleInformationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ModifyMerchantParametersRequest) of message ModifyMerchantParametersRequest does not match the default value (ModifyMerchantParameters)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ModifyMerchantParameters", ReplyAction="http://tempuri.org/Administration/ModifyMerchantParametersResponse")]
        System.Threading.Tasks.Task<ModifyMerchantParametersResponse> ModifyMerchantParametersAsync(ModifyMerchantParametersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetMerchantParametersRequest) of message GetMerchantParametersRequest does not match the default value (GetMerchantParameters)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetMerchantParameters", ReplyAction="http://tempuri.org/Administration/GetMerchantParametersResponse")]
        System.Threading.Tasks.Task<GetMerchantParametersResponse> GetMerchantParametersAsync(GetMerchantParametersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetInvoiceDetailRequest) of message GetInvoiceDetailRequest does not match the default value (GetInvoiceDetail)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetInvoiceDetail", ReplyAction="http://tempuri.org/Administration/GetInvoiceDetailResponse")]
        System.Threading.Tasks.Task<GetInvoiceDetailResponse> GetInvoiceDetailAsync(GetInvoiceDetailRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AddDiscountRequest) of message AddDiscountRequest does not match the default value (AddDiscount)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/AddDiscount", ReplyAction="http://tempuri.org/Administration/AddDiscountResponse")]
        System.Threading.Tasks.Task<AddDiscountResponse> AddDiscountAsync(AddDiscountRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ModifyDiscountRequest) of message ModifyDiscountRequest does not match the default value (ModifyDiscount)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ModifyDiscount", ReplyAction="http://tempuri.org/Administration/ModifyDiscountResponse")]
        System.Threading.Tasks.Task<ModifyDiscountResponse> ModifyDiscountAsync(ModifyDiscountRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDiscountsRequest) of message GetDiscountsRequest does not match the default value (GetDiscounts)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetDiscounts", ReplyAction="http://tempuri.org/Administration/GetDiscountsResponse")]
        System.Threading.Tasks.Task<GetDiscountsResponse> GetDiscountsAsync(GetDiscountsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetIndustryProductsRequest) of message GetIndustryProductsRequest does not match the default value (GetIndustryProducts)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetIndustryProducts", ReplyAction="http://tempuri.org/Administration/GetIndustryProductsResponse")]
        System.Threading.Tasks.Task<GetIndustryProductsResponse> GetIndustryProductsAsync(GetIndustryProductsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetProductTypesRequest) of message GetProductTypesRequest does not match the default value (GetProductTypes)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetProductTypes", ReplyAction="http://tempuri.org/Administration/GetProductTypesResponse")]
        System.Threading.Tasks.Task<GetProductTypesResponse> GetProductTypesAsync(GetProductTypesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCardTypesRequest) of message GetCardTypesRequest does not match the default value (GetCardTypes)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetCardTypes", ReplyAction="http://tempuri.org/Administration/GetCardTypesResponse")]
        System.Threading.Tasks.Task<GetCardTypesResponse> GetCardTypesAsync(GetCardTypesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCardUsagesRequest) of message GetCardUsagesRequest does not match the default value (GetCardUsages)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetCardUsages", ReplyAction="http://tempuri.org/Administration/GetCardUsagesResponse")]
        System.Threading.Tasks.Task<GetCardUsagesResponse> GetCardUsagesAsync(GetCardUsagesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAllRecurringSaleInformationRequest) of message GetAllRecurringSaleInformationRequest does not match the default value (GetAllRecurringSaleInformation)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetAllRecurringSaleInformation", ReplyAction="http://tempuri.org/Administration/GetAllRecurringSaleInformationResponse")]
        System.Threading.Tasks.Task<GetAllRecurringSaleInformationResponse> GetAllRecurringSaleInformationAsync(GetAllRecurringSaleInformationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRoleListRequest) of message GetRoleListRequest does not match the default value (GetRoleList)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetRoleList", ReplyAction="http://tempuri.org/Administration/GetRoleListResponse")]
        System.Threading.Tasks.Task<GetRoleListResponse> GetRoleListAsync(GetRoleListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AddHierarchyRoleRequest) of message AddHierarchyRoleRequest does not match the default value (AddHierarchyRole)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/AddHierarchyRole", ReplyAction="http://tempuri.org/Administration/AddHierarchyRoleResponse")]
        System.Threading.Tasks.Task<AddHierarchyRoleResponse> AddHierarchyRoleAsync(AddHierarchyRoleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ModifyHierarchyRoleRequest) of message ModifyHierarchyRoleRequest does not match the default value (ModifyHierarchyRole)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ModifyHierarchyRole", ReplyAction="http://tempuri.org/Administration/ModifyHierarchyRoleResponse")]
        System.Threading.Tasks.Task<ModifyHierarchyRoleResponse> ModifyHierarchyRoleAsync(ModifyHierarchyRoleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteHierarchyRoleRequest) of message DeleteHierarchyRoleRequest does not match the default value (DeleteHierarchyRole)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/DeleteHierarchyRole", ReplyAction="http://tempuri.org/Administration/DeleteHierarchyRoleResponse")]
        System.Threading.Tasks.Task<DeleteHierarchyRoleResponse> DeleteHierarchyRoleAsync(DeleteHierarchyRoleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetHierarchyRoleListRequest) of message GetHierarchyRoleListRequest does not match the default value (GetHierarchyRoleList)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetHierarchyRoleList", ReplyAction="http://tempuri.org/Administration/GetHierarchyRoleListResponse")]
        System.Threading.Tasks.Task<GetHierarchyRoleListResponse> GetHierarchyRoleListAsync(GetHierarchyRoleListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (PasswordResetRequest) of message PasswordResetRequest does not match the default value (PasswordReset)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/PasswordReset", ReplyAction="http://tempuri.org/Administration/PasswordResetResponse")]
        System.Threading.Tasks.Task<PasswordResetResponse> PasswordResetAsync(PasswordResetRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetGeoLocationConfigurationRequest) of message GetGeoLocationConfigurationRequest does not match the default value (GetGeoLocationConfiguration)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetGeoLocationConfiguration", ReplyAction="http://tempuri.org/Administration/GetGeoLocationConfigurationResponse")]
        System.Threading.Tasks.Task<GetGeoLocationConfigurationResponse> GetGeoLocationConfigurationAsync(GetGeoLocationConfigurationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ModifyGeoLocationConfigurationRequest) of message ModifyGeoLocationConfigurationRequest does not match the default value (ModifyGeoLocationConfiguration)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ModifyGeoLocationConfiguration", ReplyAction="http://tempuri.org/Administration/ModifyGeoLocationConfigurationResponse")]
        System.Threading.Tasks.Task<ModifyGeoLocationConfigurationResponse> ModifyGeoLocationConfigurationAsync(ModifyGeoLocationConfigurationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetLinkedUsersRequest) of message GetLinkedUsersRequest does not match the default value (GetLinkedUsers)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetLinkedUsers", ReplyAction="http://tempuri.org/Administration/GetLinkedUsersResponse")]
        System.Threading.Tasks.Task<GetLinkedUsersResponse> GetLinkedUsersAsync(GetLinkedUsersRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetLinkedMerchantsRequest) of message GetLinkedMerchantsRequest does not match the default value (GetLinkedMerchants)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetLinkedMerchants", ReplyAction="http://tempuri.org/Administration/GetLinkedMerchantsResponse")]
        System.Threading.Tasks.Task<GetLinkedMerchantsResponse> GetLinkedMerchantsAsync(GetLinkedMerchantsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ShareMultimerchantUserRequest) of message ShareMultimerchantUserRequest does not match the default value (ShareMultimerchantUser)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ShareMultimerchantUser", ReplyAction="http://tempuri.org/Administration/ShareMultimerchantUserResponse")]
        System.Threading.Tasks.Task<ShareMultimerchantUserResponse> ShareMultimerchantUserAsync(ShareMultimerchantUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ModifyUserLinkedGroupsRequest) of message ModifyUserLinkedGroupsRequest does not match the default value (ModifyUserLinkedGroups)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ModifyUserLinkedGroups", ReplyAction="http://tempuri.org/Administration/ModifyUserLinkedGroupsResponse")]
        System.Threading.Tasks.Task<ModifyUserLinkedGroupsResponse> ModifyUserLinkedGroupsAsync(ModifyUserLinkedGroupsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ModifyMerchantLevel3TemplatesRequest) of message ModifyMerchantLevel3TemplatesRequest does not match the default value (ModifyMerchantLevel3Templates)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/ModifyMerchantLevel3Templates", ReplyAction="http://tempuri.org/Administration/ModifyMerchantLevel3TemplatesResponse")]
        System.Threading.Tasks.Task<ModifyMerchantLevel3TemplatesResponse> ModifyMerchantLevel3TemplatesAsync(ModifyMerchantLevel3TemplatesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetTransArmorKeyRequest) of message GetTransArmorKeyRequest does not match the default value (GetTransArmorKey)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Administration/GetTransArmorKey", ReplyAction="http://tempuri.org/Administration/GetTransArmorKeyResponse")]
        System.Threading.Tasks.Task<GetTransArmorKeyResponse> GetTransArmorKeyAsync(GetTransArmorKeyRequest request);
    }
}
