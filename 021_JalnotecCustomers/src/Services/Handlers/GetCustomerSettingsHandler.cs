/*
 * Exposes customer-related system settings as a result object. Execute copies three storefront
 * address permission flags and one budget flag from the settings groups given at construction into
 * the result, then passes the result on. The ship-to handlers in this folder get this result from
 * the handler factory, passing a new GetSettingsParameter and an empty GetCustomerSettingsResult.
 * They read AllowCreateNewShipToAddress and hand the whole result to the customer helper's
 * validation and field-property calls.
 */
namespace Jalnotec.Customers.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.SystemSettings;

    [DependencyName("GetCustomerSettingsHandler")]
    public class GetCustomerSettingsHandler : HandlerBase<GetSettingsParameter, GetCustomerSettingsResult>
    {
        protected readonly StorefrontUserPermissionsSettings StorefrontUserPermissionsSettings;
        protected readonly AddressRequirementsSettings AddressRequirementsSettings;
        protected readonly BudgetsAndOrderApprovalSettings BudgetsAndOrderApprovalSettings;

        public override int Order => 500;

        public GetCustomerSettingsHandler(StorefrontUserPermissionsSettings storefrontUserPermissionsSettings, AddressRequirementsSettings addressRequirementsSettings, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
        {
            this.StorefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
            this.AddressRequirementsSettings = addressRequirementsSettings;
            this.BudgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
        }

        /// <summary>
        /// Values come from the settings objects stored at construction; the parameter and unit of
        /// work are not read, only forwarded.
        /// </summary>
        public override GetCustomerSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetCustomerSettingsResult result)
        {
            result.AllowBillToAddressEdit = this.StorefrontUserPermissionsSettings.AllowBillToAddressEdit;
            result.AllowShipToAddressEdit = this.StorefrontUserPermissionsSettings.AllowShipToAddressEdit;
            result.AllowCreateNewShipToAddress = this.StorefrontUserPermissionsSettings.AllowCreateNewShipToAddress;
            result.BudgetsFromOnlineOnly = this.BudgetsAndOrderApprovalSettings.BudgetsFromOnlineOnly;

            // The next handler receives the filled result, and whatever it returns is what the
            // caller gets.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
