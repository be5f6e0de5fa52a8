/*
 * Sets the site context's bill-to, ship-to and currency from the customer order linked to the
 * PunchOut session on the result. It needs result.PunchOutSession.CustomerOrder to be set.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.SessionRequestHandler
{
    [DependencyName("SetSiteContext")]
    public sealed class SetSiteContext : HandlerBase<SessionRequestParameter, SessionRequestResult>
    {
        private readonly ISiteContextService siteContextService;

        /// <summary>
        /// The site context service is taken from the factory once, at construction, and is reused
        /// by every Execute call on this instance.
        /// </summary>
        public SetSiteContext(ISiteContextServiceFactory siteContextServiceFactory)
        {
            this.siteContextService = siteContextServiceFactory.GetSiteContextService();
        }

        public override int Order
        {
            get { return 800; }
        }

        public override SessionRequestResult Execute(IUnitOfWork unitOfWork, SessionRequestParameter parameter, SessionRequestResult result)
        {
            // All three values come from the same customer order, and no call here checks whether
            // the ship-to or currency is set.
            this.siteContextService.SetBillTo(result.PunchOutSession.CustomerOrder.CustomerId);
            this.siteContextService.SetShipTo(result.PunchOutSession.CustomerOrder.ShipToId);
            this.siteContextService.SetCurrency(result.PunchOutSession.CustomerOrder.CurrencyId);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
