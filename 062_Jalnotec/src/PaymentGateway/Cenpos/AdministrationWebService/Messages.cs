// The Cenpos administration service's requests, responses and data types that its generated port type
// (Administration), client (AdministrationClient) and the other generated types name and no file held.
// Nothing calls this service, so they carry no members.
namespace Jalnotec.PaymentGateway.Cenpos.AdministrationWebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The Name argument, not the class name, sets the element name the serializer reads and
    /// writes, so renaming the class alone leaves the contract unchanged.
    /// </summary>
    [DataContract(Name = "AddDiscountRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class AddDiscountRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Declares no data members, so it adds nothing to what its secure request base serializes.
    /// </summary>
    [DataContract(Name = "AddHierarchyRoleRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class AddHierarchyRoleRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Every type here uses one contract namespace; the serializer matches elements by name and
    /// namespace together, so both must stay exact.
    /// </summary>
    [DataContract(Name = "AddRecurringSaleInformationRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class AddRecurringSaleInformationRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Takes the secure request base like each request type, keeping all requests on one base
    /// contract.
    /// </summary>
    [DataContract(Name = "ChangeUserPasswordRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ChangeUserPasswordRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with DeleteHierarchyRoleResponse further down, which also keeps the class name
    /// as its contract name.
    /// </summary>
    [DataContract(Name = "DeleteHierarchyRoleRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class DeleteHierarchyRoleRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// An empty body means a new instance carries only what the secure request base provides.
    /// </summary>
    [DataContract(Name = "DeleteRecurringSaleInformationRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class DeleteRecurringSaleInformationRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Has no constructor of its own, so it uses the implicit parameterless one, which calls the
    /// base's parameterless constructor.
    /// </summary>
    [DataContract(Name = "DeleteUserRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class DeleteUserRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetAllRecurringSaleInformationResponse; both serialize under the same
    /// contract namespace.
    /// </summary>
    [DataContract(Name = "GetAllRecurringSaleInformationRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetAllRecurringSaleInformationRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Contract name and type name are identical, as in every declaration in this namespace.
    /// </summary>
    [DataContract(Name = "GetBillingAgreementsRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetBillingAgreementsRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetCardTypesResponse; neither adds data members to its base contract.
    /// </summary>
    [DataContract(Name = "GetCardTypesRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetCardTypesRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetCardUsagesResponse; the request side derives from the secure base and
    /// the response side from the response base.
    /// </summary>
    [DataContract(Name = "GetCardUsagesRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetCardUsagesRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Adds no members, so its serialized form is exactly its base request's contract.
    /// </summary>
    [DataContract(Name = "GetDeviceListRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetDeviceListRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetDiscountsResponse; both rely on the DataContract attribute alone for
    /// their element names.
    /// </summary>
    [DataContract(Name = "GetDiscountsRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetDiscountsRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetGeoLocationConfigurationResponse; the contract name must match the
    /// service's element character for character.
    /// </summary>
    [DataContract(Name = "GetGeoLocationConfigurationRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetGeoLocationConfigurationRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetHierarchyRoleListResponse; each carries only its base's members.
    /// </summary>
    [DataContract(Name = "GetHierarchyRoleListRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetHierarchyRoleListRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetIndustryProductsResponse, sharing the namespace string every type here
    /// repeats.
    /// </summary>
    [DataContract(Name = "GetIndustryProductsRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetIndustryProductsRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetInvoiceDetailResponse; no member of its own takes part in serialization.
    /// </summary>
    [DataContract(Name = "GetInvoiceDetailRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetInvoiceDetailRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetLinkedMerchantsResponse; both use the implicit parameterless
    /// constructors.
    /// </summary>
    [DataContract(Name = "GetLinkedMerchantsRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetLinkedMerchantsRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetLinkedUsersResponse; changing either Name value changes the element the
    /// serializer expects.
    /// </summary>
    [DataContract(Name = "GetLinkedUsersRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetLinkedUsersRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Derives from the secure request base and declares nothing further, like its neighbours.
    /// </summary>
    [DataContract(Name = "GetMerchantParametersRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetMerchantParametersRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Its contract name is GetMerchantRequest exactly, and XML element names are matched
    /// case-sensitively.
    /// </summary>
    [DataContract(Name = "GetMerchantRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetMerchantRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetProductTypesResponse; both are empty beyond their respective base types.
    /// </summary>
    [DataContract(Name = "GetProductTypesRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetProductTypesRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Adds no members to the secure request base; a new field needs a DataMember attribute to be
    /// serialized.
    /// </summary>
    [DataContract(Name = "GetRecurringSaleInformationRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetRecurringSaleInformationRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetRoleListResponse, following the same name-and-namespace pattern as the
    /// rest.
    /// </summary>
    [DataContract(Name = "GetRoleListRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetRoleListRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with GetTransArmorKeyResponse; the request carries only what its secure base
    /// serializes.
    /// </summary>
    [DataContract(Name = "GetTransArmorKeyRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetTransArmorKeyRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Derives from the secure request base; a property added here stays off the wire unless marked
    /// DataMember.
    /// </summary>
    [DataContract(Name = "GetUserListRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetUserListRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Empty like the other requests, so it serializes only its base's data members.
    /// </summary>
    [DataContract(Name = "GetUserRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetUserRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with LoginResponse; both use the same contract namespace string.
    /// </summary>
    [DataContract(Name = "LoginRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class LoginRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with ModifyDiscountResponse; each adds no members to its base contract.
    /// </summary>
    [DataContract(Name = "ModifyDiscountRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyDiscountRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with ModifyGeoLocationConfigurationResponse; both rely on their bases for every
    /// serialized member.
    /// </summary>
    [DataContract(Name = "ModifyGeoLocationConfigurationRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyGeoLocationConfigurationRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with ModifyHierarchyRoleResponse; the request's base is the secure request type.
    /// </summary>
    [DataContract(Name = "ModifyHierarchyRoleRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyHierarchyRoleRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with ModifyMerchantLevel3TemplatesResponse; the digit is part of the contract
    /// name and must stay.
    /// </summary>
    [DataContract(Name = "ModifyMerchantLevel3TemplatesRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyMerchantLevel3TemplatesRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Derives from the secure request base and adds no members to it.
    /// </summary>
    [DataContract(Name = "ModifyMerchantParametersRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyMerchantParametersRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Its Name value fixes the element name independently of the class name.
    /// </summary>
    [DataContract(Name = "ModifyMerchantRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyMerchantRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// An empty secure request; only base-class members can appear in its serialized form.
    /// </summary>
    [DataContract(Name = "ModifyRecurringSaleInformationRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyRecurringSaleInformationRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with ModifyUserLinkedGroupsResponse; neither declares fields or a constructor.
    /// </summary>
    [DataContract(Name = "ModifyUserLinkedGroupsRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyUserLinkedGroupsRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Uses the implicit parameterless constructor, which calls the secure request base's
    /// parameterless constructor.
    /// </summary>
    [DataContract(Name = "ModifyUserRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyUserRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with PasswordResetResponse; both serialize under the shared contract namespace.
    /// </summary>
    [DataContract(Name = "PasswordResetRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class PasswordResetRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Name-paired with ShareMultimerchantUserResponse; the lowercase m in Multimerchant is part of
    /// the contract name.
    /// </summary>
    [DataContract(Name = "ShareMultimerchantUserRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ShareMultimerchantUserRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// The last request type; like all before it, it declares no members over its base.
    /// </summary>
    [DataContract(Name = "UnlockUserRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class UnlockUserRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Response types start here and derive from the response base rather than the secure request
    /// base.
    /// </summary>
    [DataContract(Name = "AddDiscountResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class AddDiscountResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Adds no data members, so reading one back yields only what the response base maps.
    /// </summary>
    [DataContract(Name = "AddHierarchyRoleResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class AddHierarchyRoleResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Pairs by name with DeleteHierarchyRoleRequest; its contract name is fixed by the attribute.
    /// </summary>
    [DataContract(Name = "DeleteHierarchyRoleResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class DeleteHierarchyRoleResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Empty over the response base; any new member needs a DataMember attribute to be read.
    /// </summary>
    [DataContract(Name = "GetAllRecurringSaleInformationResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetAllRecurringSaleInformationResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Contract name equals the class name, as with every response here.
    /// </summary>
    [DataContract(Name = "GetCardTypesResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetCardTypesResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Derives from the response base and declares nothing more.
    /// </summary>
    [DataContract(Name = "GetCardUsagesResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetCardUsagesResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Pairs by name with GetDiscountsRequest; both share the contract namespace.
    /// </summary>
    [DataContract(Name = "GetDiscountsResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetDiscountsResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Empty response type; the implicit constructor runs the response base's parameterless
    /// constructor.
    /// </summary>
    [DataContract(Name = "GetGeoLocationConfigurationResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetGeoLocationConfigurationResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Pairs by name with GetHierarchyRoleListRequest; no member is declared on either side.
    /// </summary>
    [DataContract(Name = "GetHierarchyRoleListResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetHierarchyRoleListResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// The Name value, not the type name, is what the serializer matches against.
    /// </summary>
    [DataContract(Name = "GetIndustryProductsResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetIndustryProductsResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Pairs by name with GetInvoiceDetailRequest; only response-base members are read back.
    /// </summary>
    [DataContract(Name = "GetInvoiceDetailResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetInvoiceDetailResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Derives from the response base, adding nothing to its contract.
    /// </summary>
    [DataContract(Name = "GetLinkedMerchantsResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetLinkedMerchantsResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Pairs by name with GetLinkedUsersRequest, under the same contract namespace.
    /// </summary>
    [DataContract(Name = "GetLinkedUsersResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetLinkedUsersResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Empty response; its serialized form is the response base's members alone.
    /// </summary>
    [DataContract(Name = "GetProductTypesResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetProductTypesResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Pairs by name with GetRoleListRequest; both keep class and contract names equal.
    /// </summary>
    [DataContract(Name = "GetRoleListResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetRoleListResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Derives from the response base and holds no members of its own.
    /// </summary>
    [DataContract(Name = "GetTransArmorKeyResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetTransArmorKeyResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Pairs by name with LoginRequest; the response base supplies every member it has.
    /// </summary>
    [DataContract(Name = "LoginResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class LoginResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Empty over the response base; its Name value fixes its element name.
    /// </summary>
    [DataContract(Name = "ModifyDiscountResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyDiscountResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Pairs by name with ModifyGeoLocationConfigurationRequest; neither adds data members.
    /// </summary>
    [DataContract(Name = "ModifyGeoLocationConfigurationResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyGeoLocationConfigurationResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Derives from the response base, matching the pattern of the responses above.
    /// </summary>
    [DataContract(Name = "ModifyHierarchyRoleResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyHierarchyRoleResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Pairs by name with ModifyMerchantLevel3TemplatesRequest, keeping the digit in the contract
    /// name.
    /// </summary>
    [DataContract(Name = "ModifyMerchantLevel3TemplatesResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyMerchantLevel3TemplatesResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Empty response type using the shared contract namespace.
    /// </summary>
    [DataContract(Name = "ModifyUserLinkedGroupsResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ModifyUserLinkedGroupsResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Pairs by name with PasswordResetRequest; both rely on their bases for data.
    /// </summary>
    [DataContract(Name = "PasswordResetResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class PasswordResetResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// The last response type; like the others it adds no members to the response base.
    /// </summary>
    [DataContract(Name = "ShareMultimerchantUserResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ShareMultimerchantUserResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Data types start here; unlike the messages they have no base class, so with no members each
    /// serializes as an empty element.
    /// </summary>
    [DataContract(Name = "BillingAgreementInformation", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class BillingAgreementInformation
    {
    }

    /// <summary>
    /// No base class and no members, so nothing but the element itself is written.
    /// </summary>
    [DataContract(Name = "Device", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class Device
    {
    }

    /// <summary>
    /// Uses the same contract namespace as the messages, which the serializer uses to match nested
    /// elements.
    /// </summary>
    [DataContract(Name = "Merchant", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class Merchant
    {
    }

    /// <summary>
    /// Empty data type; its contract name is set by the attribute, not the class.
    /// </summary>
    [DataContract(Name = "MerchantShort", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class MerchantShort
    {
    }

    /// <summary>
    /// Holds no data members, so a deserialized instance always has no state.
    /// </summary>
    [DataContract(Name = "MerchantUser", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class MerchantUser
    {
    }

    /// <summary>
    /// Declares no fields or properties, so instances carry no state.
    /// </summary>
    [DataContract(Name = "MerchantUserPrivilege", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class MerchantUserPrivilege
    {
    }

    /// <summary>
    /// Its contract name is fixed by the attribute, so renaming the class leaves it unchanged.
    /// </summary>
    [DataContract(Name = "MerchantUserShort", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class MerchantUserShort
    {
    }

    /// <summary>
    /// Empty data type; a member added here needs a DataMember attribute to be serialized.
    /// </summary>
    [DataContract(Name = "ParameterKeyValues", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ParameterKeyValues
    {
    }

    /// <summary>
    /// The last data type; like the rest it has no base class and no members.
    /// </summary>
    [DataContract(Name = "RecurringSaleInformation", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class RecurringSaleInformation
    {
    }
}
