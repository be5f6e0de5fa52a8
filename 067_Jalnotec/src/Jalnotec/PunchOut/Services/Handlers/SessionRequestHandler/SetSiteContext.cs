/*
 * Copies the bill-to, ship-to and currency from the session's customer order into the site context
 * service, which is obtained once from the factory in the constructor. At Order 800 it follows
 * GetPunchOutSession, which supplies result.PunchOutSession, and the session's CustomerOrder must
 * be set.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.PunchOut.Services.Handlers.SessionRequestHandler
{
    [DependencyName(nameof(SetSiteContext))]
    public sealed class SetSiteContext : HandlerBase<SessionRequestParameter, SessionRequestResult>
    {
        private readonly ISiteContextService siteContextService;

        public override int Order
        {
            get { return 800; }
        }

        public SetSiteContext(ISiteContextServiceFactory siteContextServiceFactory)
        {
            this.siteContextService = siteContextServiceFactory.GetSiteContextService();
        }

        public override SessionRequestResult Execute(IUnitOfWork unitOfWork, SessionRequestParameter parameter, 
            SessionRequestResult result)
        {
            // The order's CustomerId is used as the bill-to. The three setters are called in
            // bill-to, ship-to, currency order.
            this.siteContextService.SetBillTo(result.PunchOutSession.CustomerOrder.CustomerId);
            this.siteContextService.SetShipTo(result.PunchOutSession.CustomerOrder.ShipToId);
            this.siteContextService.SetCurrency(result.PunchOutSession.CustomerOrder.CurrencyId);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
