using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System;
using System.ServiceModel;

namespace Jalnotec.PaymentGateway.Cenpos.AdministrationWebService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RecurringAllSaleInformation", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class RecurringAllSaleInformation
    {

        private string CardExpirationDateField;

        private string CardLastFourDigitField;

        private string CardTypeField;

        private string CustomerBillingAddressField;

        private string CustomerCodeField;

        private string CustomerEmailField;

        private string CustomerZipCodeField;

        private string MerchantIdField;

        private string NameOnCardField;

        private string OriginalReferenceNumberField;

        private string ProtectedCardNumberField;

        private string RecurringSaleTokenIdField;

        private string SignatureField;

        private bool TaxExemptField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardExpirationDate
        {
            get => this.CardExpirationDateField;
            set => this.CardExpirationDateField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardLastFourDigit
        {
            get => this.CardLastFourDigitField;
            set => this.CardLastFourDigitField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardType
        {
            get => this.CardTypeField;
            set => this.CardTypeField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerBillingAddress
        {
            get => this.CustomerBillingAddressField;
            set => this.CustomerBillingAddressField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerCode
        {
            get => this.CustomerCodeField;
            set => this.CustomerCodeField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerEmail
        {
            get => this.CustomerEmailField;
            set => this.CustomerEmailField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerZipCode
        {
            get => this.CustomerZipCodeField;
            set => this.CustomerZipCodeField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantId
        {
            get => this.MerchantIdField;
            set => this.MerchantIdField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameOnCard
        {
            get => this.NameOnCardField;
            set => this.NameOnCardField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginalReferenceNumber
        {
            get => this.OriginalReferenceNumberField;
            set => this.OriginalReferenceNumberField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProtectedCardNumber
        {
            get => this.ProtectedCardNumberField;
            set => this.ProtectedCardNumberField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecurringSaleTokenId
        {
            get => this.RecurringSaleTokenIdField;
            set => this.RecurringSaleTokenIdField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature
        {
            get => this.SignatureField;
            set => this.SignatureField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TaxExempt
        {
            get => this.TaxExemptField;
            set => this.TaxExemptField = value;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Role", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class Role
    {

        private string NameField;

        private MerchantUserPrivilege[] PrivilegeListField;

        private int RoleIdField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get => this.NameField;
            set => this.NameField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MerchantUserPrivilege[] PrivilegeList
        {
            get => this.PrivilegeListField;
            set => this.PrivilegeListField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RoleId
        {
            get => this.RoleIdField;
            set => this.RoleIdField = value;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LinkedUser", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class LinkedUser
    {

        private int MerchantIdField;

        private string MerchantNameField;

        private string UserNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MerchantId
        {
            get => this.MerchantIdField;
            set => this.MerchantIdField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantName
        {
            get => this.MerchantNameField;
            set => this.MerchantNameField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName
        {
            get => this.UserNameField;
            set => this.UserNameField = value;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LinkedGroup", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class LinkedGroup
    {

        private bool GroupAdminField;

        private int LinkedGroupIdField;

        private LinkedMerchant[] MerchantListField;

        private string NameField;

        private bool ShareTokensField;

        private bool ShareTransactionsField;

        private bool ShareUsersField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GroupAdmin
        {
            get => this.GroupAdminField;
            set => this.GroupAdminField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LinkedGroupId
        {
            get => this.LinkedGroupIdField;
            set => this.LinkedGroupIdField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LinkedMerchant[] MerchantList
        {
            get => this.MerchantListField;
            set => this.MerchantListField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get => this.NameField;
            set => this.NameField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShareTokens
        {
            get => this.ShareTokensField;
            set => this.ShareTokensField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShareTransactions
        {
            get => this.ShareTransactionsField;
            set => this.ShareTransactionsField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShareUsers
        {
            get => this.ShareUsersField;
            set => this.ShareUsersField = value;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LinkedMerchant", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class LinkedMerchant
    {

        private int MerchantIdField;

        private string NameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MerchantId
        {
            get => this.MerchantIdField;
            set => this.MerchantIdField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get => this.NameField;
            set => this.NameField = value;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class AdministrationClient : System.ServiceModel.ClientBase<Administration>, Administration
    {

        public AdministrationClient() : 
                base(AdministrationClient.GetDefaultBinding(), AdministrationClient.GetDefaultEndpointAddress())
        {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_Administration.ToString();
        }

        public AdministrationClient(EndpointConfiguration endpointConfiguration) : 
                base(AdministrationClient.GetBindingForEndpoint(endpointConfiguration), AdministrationClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public AdministrationClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(AdministrationClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public AdministrationClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(AdministrationClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public AdministrationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public System.Threading.Tasks.Task<LoginResponse> LoginAsync(LoginRequest request)
        {
            return base.Channel.LoginAsync(request);
        }

        public System.Threading.Tasks.Task<LoginNewResponse> LoginNewAsync(LoginNewRequest request)
        {
            return base.Channel.LoginNewAsync(request);
        }

        public System.Threading.Tasks.Task<LogoutResponse> LogoutAsync(LogoutRequest request)
        {
            return base.Channel.LogoutAsync(request);
        }

        public System.Threading.Tasks.Task<ChangePasswordResponse> ChangePasswordAsync(ChangePasswordRequest request)
        {
            return base.Channel.ChangePasswordAsync(request);
        }

        public System.Threading.Tasks.Task<AddUserResponse> AddUserAsync(AddUserRequest request)
        {
            return base.Channel.AddUserAsync(request);
        }

        public System.Threading.Tasks.Task<ModifyUserResponse> ModifyUserAsync(ModifyUserRequest request)
        {
            return base.Channel.ModifyUserAsync(request);
        }

        public System.Threading.Tasks.Task<DeleteUserResponse> DeleteUserAsync(DeleteUserRequest request)
        {
            return base.Channel.DeleteUserAsync(request);
        }

        public System.Threading.Tasks.Task<GetUserResponse> GetUserAsync(GetUserRequest request)
        {
            return base.Channel.GetUserAsync(request);
        }

        public System.Threading.Tasks.Task<GetUserListResponse> GetUserListAsync(GetUserListRequest request)
        {
            return base.Channel.GetUserListAsync(request);
        }

        public System.Threading.Tasks.Task<ChangeUserPasswordResponse> ChangeUserPasswordAsync(ChangeUserPasswordRequest request)
        {
            return base.Channel.ChangeUserPasswordAsync(request);
        }

        public System.Threading.Tasks.Task<ModifyMerchantResponse> ModifyMerchantAsync(ModifyMerchantRequest request)
        {
            return base.Channel.ModifyMerchantAsync(request);
        }

        public System.Threading.Tasks.Task<GetMerchantResponse> GetMerchantAsync(GetMerchantRequest request)
        {
            return base.Channel.GetMerchantAsync(request);
        }

        public System.Threading.Tasks.Task<GetDeviceListResponse> GetDeviceListAsync(GetDeviceListRequest request)
        {
            return base.Channel.GetDeviceListAsync(request);
        }

        public System.Threading.Tasks.Task<UnlockUserResponse> UnlockUserAsync(UnlockUserRequest request)
        {
            return base.Channel.UnlockUserAsync(request);
        }

        public System.Threading.Tasks.Task<GetRecurringSaleInformationResponse> GetRecurringSaleInformationAsync(GetRecurringSaleInformationRequest request)
        {
            return base.Channel.GetRecurringSaleInformationAsync(request);
        }

        public System.Threading.Tasks.Task<GetBillingAgreementsResponse> GetBillingAgreementsAsync(GetBillingAgreementsRequest request)
        {
            return base.Channel.GetBillingAgreementsAsync(request);
        }

        public System.Threading.Tasks.Task<AddRecurringSaleInformationResponse> AddRecurringSaleInformationAsync(AddRecurringSaleInformationRequest request)
        {
            return base.Channel.AddRecurringSaleInformationAsync(request);
        }

        public System.Threading.Tasks.Task<DeleteRecurringSaleInformationResponse> DeleteRecurringSaleInformationAsync(DeleteRecurringSaleInformationRequest request)
        {
            return base.Channel.DeleteRecurringSaleInformationAsync(request);
        }

        public System.Threading.Tasks.Task<ModifyRecurringSaleInformationResponse> ModifyRecurringSaleInformationAsync(ModifyRecurringSaleInformationRequest request)
        {
            return base.Channel.ModifyRecurringSaleInformationAsync(request);
        }

        public System.Threading.Tasks.Task<ModifyMerchantParametersResponse> ModifyMerchantParametersAsync(ModifyMerchantParametersRequest request)
        {
            return base.Channel.ModifyMerchantParametersAsync(request);
        }

        public System.Threading.Tasks.Task<GetMerchantParametersResponse> GetMerchantParametersAsync(GetMerchantParametersRequest request)
        {
            return base.Channel.GetMerchantParametersAsync(request);
        }

        public System.Threading.Tasks.Task<GetInvoiceDetailResponse> GetInvoiceDetailAsync(GetInvoiceDetailRequest request)
        {
            return base.Channel.GetInvoiceDetailAsync(request);
        }

        public System.Threading.Tasks.Task<AddDiscountResponse> AddDiscountAsync(AddDiscountRequest request)
        {
            return base.Channel.AddDiscountAsync(request);
        }

        public System.Threading.Tasks.Task<ModifyDiscountResponse> ModifyDiscountAsync(ModifyDiscountRequest request)
        {
            return base.Channel.ModifyDiscountAsync(request);
        }

        public System.Threading.Tasks.Task<GetDiscountsResponse> GetDiscountsAsync(GetDiscountsRequest request)
        {
            return base.Channel.GetDiscountsAsync(request);
        }

        public System.Threading.Tasks.Task<GetIndustryProductsResponse> GetIndustryProductsAsync(GetIndustryProductsRequest request)
        {
            return base.Channel.GetIndustryProductsAsync(request);
        }

        public System.Threading.Tasks.Task<GetProductTypesResponse> GetProductTypesAsync(GetProductTypesRequest request)
        {
            return base.Channel.GetProductTypesAsync(request);
        }

        public System.Threading.Tasks.Task<GetCardTypesResponse> GetCardTypesAsync(GetCardTypesRequest request)
        {
            return base.Channel.GetCardTypesAsync(request);
        }

        public System.Threading.Tasks.Task<GetCardUsagesResponse> GetCardUsagesAsync(GetCardUsagesRequest request)
        {
            return base.Channel.GetCardUsagesAsync(request);
        }

        public System.Threading.Tasks.Task<GetAllRecurringSaleInformationResponse> GetAllRecurringSaleInformationAsync(GetAllRecurringSaleInformationRequest request)
        {
            return base.Channel.GetAllRecurringSaleInformationAsync(request);
        }

        public System.Threading.Tasks.Task<GetRoleListResponse> GetRoleListAsync(GetRoleListRequest request)
        {
            return base.Channel.GetRoleListAsync(request);
        }

        public System.Threading.Tasks.Task<AddHierarchyRoleResponse> AddHierarchyRoleAsync(AddHierarchyRoleRequest request)
        {
            return base.Channel.AddHierarchyRoleAsync(request);
        }

        public System.Threading.Tasks.Task<ModifyHierarchyRoleResponse> ModifyHierarchyRoleAsync(ModifyHierarchyRoleRequest request)
        {
            return base.Channel.ModifyHierarchyRoleAsync(request);
        }

        public System.Threading.Tasks.Task<DeleteHierarchyRoleResponse> DeleteHierarchyRoleAsync(DeleteHierarchyRoleRequest request)
        {
            return base.Channel.DeleteHierarchyRoleAsync(request);
        }

        public System.Threading.Tasks.Task<GetHierarchyRoleListResponse> GetHierarchyRoleListAsync(GetHierarchyRoleListRequest request)
        {
            return base.Channel.GetHierarchyRoleListAsync(request);
        }

        public System.Threading.Tasks.Task<PasswordResetResponse> PasswordResetAsync(PasswordResetRequest request)
        {
            return base.Channel.PasswordResetAsync(request);
        }

        public System.Threading.Tasks.Task<GetGeoLocationConfigurationResponse> GetGeoLocationConfigurationAsync(GetGeoLocationConfigurationRequest request)
        {
            return base.Channel.GetGeoLocationConfigurationAsync(request);
        }

        public System.Threading.Tasks.Task<ModifyGeoLocationConfigurationResponse> ModifyGeoLocationConfigurationAsync(ModifyGeoLocationConfigurationRequest request)
        {
            return base.Channel.ModifyGeoLocationConfigurationAsync(request);
        }

        public System.Threading.Tasks.Task<GetLinkedUsersResponse> GetLinkedUsersAsync(GetLinkedUsersRequest request)
        {
            return base.Channel.GetLinkedUsersAsync(request);
        }

        public System.Threading.Tasks.Task<GetLinkedMerchantsResponse> GetLinkedMerchantsAsync(GetLinkedMerchantsRequest request)
        {
            return base.Channel.GetLinkedMerchantsAsync(request);
        }

        public System.Threading.Tasks.Task<ShareMultimerchantUserResponse> ShareMultimerchantUserAsync(ShareMultimerchantUserRequest request)
        {
            return base.Channel.ShareMultimerchantUserAsync(request);
        }

        public System.Threading.Tasks.Task<ModifyUserLinkedGroupsResponse> ModifyUserLinkedGroupsAsync(ModifyUserLinkedGroupsRequest request)
        {
            return base.Channel.ModifyUserLinkedGroupsAsync(request);
        }

        public System.Threading.Tasks.Task<ModifyMerchantLevel3TemplatesResponse> ModifyMerchantLevel3TemplatesAsync(ModifyMerchantLevel3TemplatesRequest request)
        {
            return base.Channel.ModifyMerchantLevel3TemplatesAsync(request);
        }

        public System.Threading.Tasks.Task<GetTransArmorKeyResponse> GetTransArmorKeyAsync(GetTransArmorKeyRequest request)
        {
            return base.Channel.GetTransArmorKeyAsync(request);
        }

        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }

        public virtual System.Threading.Tasks.Task CloseAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_Administration))
            {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_Administration))
            {
                return new System.ServiceModel.EndpointAddress("https://ww3.cenpos.net/6/admin.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.Channels.Binding GetDefaultBinding()
        {
            return AdministrationClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_Administration);
        }

        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress()
        {
            return AdministrationClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_Administration);
        }

        public enum EndpointConfiguration
        {

            BasicHttpBinding_Administration,
        }
    }
}
