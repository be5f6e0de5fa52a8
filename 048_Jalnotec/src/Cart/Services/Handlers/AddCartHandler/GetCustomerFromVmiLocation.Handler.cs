/*
 * Resolves the cart's customers from a VMI location when one is requested and VMI is enabled in
 * order-management settings. A VMI location cannot be combined with explicit bill-to or ship-to
 * ids. The location's customer is loaded together with the location. That customer becomes both
 * bill-to and ship-to when it is a bill-to that the current or remembered user may act for.
 * Otherwise it is used as the ship-to, and its parent customer, if any, becomes the bill-to.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.AddCartHandler
{
    [DependencyName("GetCustomerFromVmiLocation")]
    public sealed class GetCustomerFromVmiLocation : HandlerBase<AddCartParameter, AddCartResult>
    {
        #region Dependencies

        /// <summary>
        /// Read only for the EnableVmi switch, which can turn this handler into a pass-through.
        /// </summary>
        private OrderManagementGeneralSettings orderManagementSettings;
        private Lazy<IVmiLocationService> vmiLocationService;

        #endregion

        public GetCustomerFromVmiLocation(OrderManagementGeneralSettings orderManagementSettings, Lazy<IVmiLocationService> vmiLocationService)
        {
            this.orderManagementSettings = orderManagementSettings;
            this.vmiLocationService = vmiLocationService;
        }
        
        public override int Order => 500;
        
        public override AddCartResult Execute(IUnitOfWork unitOfWork, AddCartParameter parameter, AddCartResult result)
        {
            // No location id, or VMI switched off: the request is left for the other customer
            // handlers.
            if (!parameter.VmiLocationId.HasValue || !this.orderManagementSettings.EnableVmi)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Any bill-to or ship-to id alongside a VMI location is rejected, so the two sources
            // of customers never conflict.
            if (parameter.BillToId.HasValue || parameter.ShipToId.HasValue)
            {
                return this.CreateErrorServiceResult(result, SubCode.AddToCartMixingCustomerTo, Core.Providers.MessageProvider.Current.Cart_AlternateCart_InvalidCustomer);
            }

            // GetCustomer = true asks for the location's customer, which the code below reads
            // through VmiLocation.Customer.
            var vmiLocationResult = this.vmiLocationService.Value.GetVmiLocation(new GetVmiLocationParameter(parameter.VmiLocationId.Value) { GetCustomer = true });
            if (vmiLocationResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, vmiLocationResult.SubCode, vmiLocationResult.Message);
            }

            // Falls back to the remembered profile when no user profile is set on the site
            // context; both may be null.
            var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

            // Example: the customer is a bill-to and the signed-in profile is among its
            // UserProfiles, so it fills both slots. If the profile is not listed, or the customer
            // is not a bill-to, the else branch runs. With no profile at all, a bill-to customer
            // fills both slots.
            if (vmiLocationResult.VmiLocation.Customer.IsBillTo && (userProfile == null || vmiLocationResult.VmiLocation.Customer.UserProfiles.Any(up => up.Id.Equals(userProfile?.Id))))
            {
                result.BillTo = vmiLocationResult.VmiLocation.Customer;
                result.ShipTo = vmiLocationResult.VmiLocation.Customer;
            }
            else
            {
                result.ShipTo = vmiLocationResult.VmiLocation.Customer;
                // A ship-to without a ParentId leaves result.BillTo unset here.
                if (result.ShipTo.ParentId.HasValue)
                {
                    // Loads the parent customer entity by id through the current unit of work.
                    result.BillTo = unitOfWork.GetRepository<Customer>().Get(result.ShipTo.ParentId.Value);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
