/*
 * Pipeline handler that writes the result's bill-to and ship-to ids into the site context when the
 * parameter carries a VmiLocationId or a BillToId. With neither id it passes straight through.
 * With either id present but BillTo or ShipTo missing from the result, it stops with an
 * InvalidBillTo error and the sign-in message.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.AddCartHandler
{
    using System;

    [DependencyName("SetCustomerToContext")]
    public sealed class SetCustomerToContext : HandlerBase<AddCartParameter, AddCartResult>
    {
        private readonly Lazy<ISiteContextServiceFactory> siteContextServiceFactory;

        public SetCustomerToContext(Lazy<ISiteContextServiceFactory> siteContextServiceFactory)
        {
            this.siteContextServiceFactory = siteContextServiceFactory;
        }

        public override int Order => 700;

        public override AddCartResult Execute(IUnitOfWork unitOfWork, AddCartParameter parameter, AddCartResult result)
        {
            // Either id alone is enough to enter the checks below. For example, a set
            // VmiLocationId with a null BillToId still requires both BillTo and ShipTo.
            if (!parameter.VmiLocationId.HasValue && !parameter.BillToId.HasValue)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (result.BillTo is null || result.ShipTo is null)
            {
                return CreateErrorServiceResult(result, SubCode.InvalidBillTo, MessageProvider.Current.SignInInfo_InvalidCustomerOrShipTo);
            }

            // The factory is Lazy, so it is created only on this path and never when the handler
            // passes straight through.
            var siteContextService = siteContextServiceFactory.Value.GetSiteContextService();
            siteContextService.SetBillTo(result.BillTo.Id);
            siteContextService.SetShipTo(result.ShipTo.Id);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
