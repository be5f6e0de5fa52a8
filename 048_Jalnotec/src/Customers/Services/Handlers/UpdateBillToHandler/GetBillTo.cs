/*
 * Loads the bill-to named in an update request and decides whether the request may change its
 * address. It fetches the record through the customer service and forwards any lookup failure as
 * the chain's error. It refuses with a Forbidden sub-code when three things hold: address editing
 * is off in the storefront permission settings, the request sets an address field, and the record
 * carries an ERP number. On success it puts the loaded entity on result.BillTo, which UpdateBillTo
 * and CreateGetBillToResult read later.
 */
namespace Jalnotec.Customers.Services.Handlers.UpdateBillToHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("GetBillTo")]
    public sealed class GetBillTo : HandlerBase<UpdateBillToParameter, UpdateBillToResult>
    {
        private readonly ICustomerService customerService;
        private readonly StorefrontUserPermissionsSettings storefrontUserPermissionsSettings;

        public GetBillTo(ICustomerService customerService, StorefrontUserPermissionsSettings storefrontUserPermissionsSettings)
        {
            this.customerService = customerService;
            this.storefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
        }

        public override int Order
        {
            get { return 600; }
        }

        public override UpdateBillToResult Execute(IUnitOfWork unitOfWork, UpdateBillToParameter parameter, UpdateBillToResult result)
        {
            // Cost codes are loaded only when the request carries at least one, so a null or empty
            // CostCodes list skips that extra data.
            var getBillToResult = this.customerService.GetBillTo(new GetBillToParameter
            {
                BillToId = parameter.BillToId,
                GetCostCodes = parameter.CostCodes != null && parameter.CostCodes.Count > 0
            });

            if (getBillToResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getBillToResult.SubCode, getBillToResult.Message);
            }

            // All three conditions must hold to refuse. With AllowBillToAddressEdit off, a request
            // that changes only BudgetEnforcementLevel still passes, and so does one for a bill-to
            // whose ErpNumber is blank.
            if (!this.storefrontUserPermissionsSettings.AllowBillToAddressEdit && IsTryingToUpdateAddressFields(parameter) && !getBillToResult.BillTo.ErpNumber.IsBlank())
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            result.BillTo = getBillToResult.BillTo;

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Any non-null address field counts as an edit, even an empty string. IsGuest,
        /// CostCodeTitle, IsVmiLocation and BudgetEnforcementLevel are not checked.
        /// </summary>
        private static bool IsTryingToUpdateAddressFields(UpdateBillToParameter parameter)
        {
            return parameter.FirstName != null
                   || parameter.LastName != null
                   || parameter.CompanyName != null
                   || parameter.Attention != null
                   || parameter.Address1 != null
                   || parameter.Address2 != null
                   || parameter.Address3 != null
                   || parameter.Address4 != null
                   || parameter.City != null
                   || parameter.StateId != null
                   || parameter.CountryId != null
                   || parameter.PostalCode != null
                   || parameter.Phone != null
                   || parameter.Fax != null
                   || parameter.Email != null;
        }
    }
}
