/*
 * Loads the ship-to named in an update request, together with its bill-to, and decides whether the
 * request may change the address. It looks the ship-to up by both ids through the customer service
 * and forwards a failed lookup as the chain's error. It refuses with a Forbidden sub-code when
 * three things hold: the storefront settings forbid ship-to address editing, the request sets an
 * address field, and the ship-to carries an ERP number. On success both loaded entities go on the
 * result for later handlers.
 */
namespace Jalnotec.Customers.Services.Handlers.UpdateShipToHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("GetShipTo")]
    public sealed class GetShipTo : HandlerBase<UpdateShipToParameter, UpdateShipToResult>
    {
        private readonly ICustomerService customerService;
        private readonly StorefrontUserPermissionsSettings storefrontUserPermissionsSettings;

        public GetShipTo(ICustomerService customerService, StorefrontUserPermissionsSettings storefrontUserPermissionsSettings)
        {
            this.customerService = customerService;
            this.storefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
        }

        public override int Order
        {
            get { return 600; }
        }

        public override UpdateShipToResult Execute(IUnitOfWork unitOfWork, UpdateShipToParameter parameter, UpdateShipToResult result)
        {
            var getShipToResult = this.customerService.GetShipTo(new GetShipToParameter
            {
                BillToId = parameter.BillToId,
                ShipToId = parameter.ShipToId
            });

            if (getShipToResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getShipToResult.SubCode, getShipToResult.Message);
            }

            // A ship-to with a blank ErpNumber stays editable even with AllowShipToAddressEdit
            // off. A request that sets only IsVmiLocation passes too.
            if (!this.storefrontUserPermissionsSettings.AllowShipToAddressEdit && IsTryingToUpdateAddressFields(parameter) && !getShipToResult.ShipTo.ErpNumber.IsBlank())
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            // UpdateShipTo reads result.BillTo.IsGuest and CreateGetShipToResult needs both
            // entities, so both must be filled here.
            result.BillTo = getShipToResult.BillTo;
            result.ShipTo = getShipToResult.ShipTo;

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Any non-null address field counts as an attempt to edit the address, even an empty
        /// string.
        /// </summary>
        private static bool IsTryingToUpdateAddressFields(UpdateShipToParameter parameter)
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
