/*
 * Starts the shopping session for a punch-out session id read from the "ps" query parameter. It
 * loads the session with its order currency and rejects missing, malformed, unknown or
 * unknown-mode ids with exceptions. It then records and saves the visitor's IP address. Only after
 * that save does it sign in the session's user and set the bill-to, ship-to, current punch-out
 * session and currency in the site context. Finally it returns the relative address of the
 * punch-out home page.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System;
    using System.Collections.Specialized;
    using System.Linq;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutSessionRequestService : IPunchOutSessionRequestService, IDependency
    {
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IAuthenticationService AuthenticationService;
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        protected readonly IPunchOutHandlerAddresses PunchOutHandlerAddresses;
        protected readonly IPunchOutSessionUtilities PunchOutSessionUtilities;

        protected readonly Jalnotec.Core.Context.ISiteContextService SiteContextService;
        protected readonly IUnitOfWork UnitOfWork;

        public PunchOutSessionRequestService(
            IUnitOfWorkFactory unitOfWorkFactory, 
            ICurrentPunchOutSessionProvider currentPunchOutSessionProvider,
            IPunchOutHandlerAddresses punchOutHandlerAddresses, 
            IAuthenticationService authenticationService, 
            IArgumentContract argumentContract, 
            IPunchOutSessionUtilities punchOutSessionUtilities,
            Jalnotec.Core.Context.ISiteContextServiceFactory siteContextServiceFactory)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory")
                .AssertNotNull(currentPunchOutSessionProvider, "currentPunchOutSessionProvider")
                .AssertNotNull(siteContextServiceFactory, "siteContextServiceFactory")
                .AssertNotNull(punchOutHandlerAddresses, "punchOutHandlerAddresses")
                .AssertNotNull(authenticationService, "authenticationService")
                .AssertNotNull(punchOutSessionUtilities, "punchOutSessionUtilities");

            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
            this.PunchOutHandlerAddresses = punchOutHandlerAddresses;
            this.AuthenticationService = authenticationService;
            this.PunchOutSessionUtilities = punchOutSessionUtilities;
            this.SiteContextService = siteContextServiceFactory.GetSiteContextService();
        }

        /// <summary>
        ///     Handles the punch out session request. Init all needs for the session.
        /// </summary>
        /// <param name="queryStringParameters">The query string parameters.</param>
        /// <param name="userHostAddress">The user host address.</param>
        /// <returns>
        /// The relative url.
        /// </returns>
        public virtual string HandleSessionRequest(NameValueCollection queryStringParameters, string userHostAddress)
        {
            // A missing or empty "ps" value fails with ArgumentException before any database work.
            var sessionParameter = queryStringParameters["ps"];
            if (string.IsNullOrEmpty(sessionParameter))
            {
                throw new ArgumentException("The incoming request is invalid");
            }

            var punchOutSessionRepository = this.UnitOfWork.GetRepository<PunchOutSession>();

            Guid sessionId;
            // A value that is present but not a GUID fails with ArgumentOutOfRangeException naming
            // queryStringParameters.
            if (!Guid.TryParse(sessionParameter, out sessionId))
            {
                throw new ArgumentOutOfRangeException("queryStringParameters", "has invalid id parameter.");
            }

            // Expand loads the order's Currency with the session, and the Id filter yields at most
            // one row.
            var punchOutSession = punchOutSessionRepository.GetTable()
                                                           .Expand(p => p.CustomerOrder.Currency)
                                                           .FirstOrDefault(p => p.Id == sessionId);

            // An id that parses but matches no session raises NullReferenceException with its own
            // message.
            if (punchOutSession == null)
            {
                throw new NullReferenceException("The punchout session can not be null.");
            }

            // A session whose stored mode is the Unknown name is refused before any access is
            // recorded.
            if (punchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Unknown.ToString()))
            {
                throw new InvalidOperationException("The current punchout session is in an unknown state.");
            }

            // Bill-to is the order's CustomerId and ship-to its ShipToId. Both must resolve to
            // customers, because their Id is read without a null check further down.
            var billToCustomer = this.UnitOfWork.GetRepository<Customer>().Get(punchOutSession.CustomerOrder.CustomerId);
            var shipToCustomer = this.UnitOfWork.GetRepository<Customer>().Get(punchOutSession.CustomerOrder.ShipToId);

            // Every call inserts a new access record with the caller's IP address and links it to
            // the session, so repeated visits add one row each.
            var punchOutSessionAccess = new PunchOutSessionAccess { IpAddress = userHostAddress };
            UnitOfWork.GetRepository<PunchOutSessionAccess>().Insert(punchOutSessionAccess);
            PunchOutSessionUtilities.AddPunchOutSessionAccess(punchOutSession, punchOutSessionAccess);
            // Save runs before any sign-in or context change, so the access is persisted even if a
            // later step throws.
            UnitOfWork.Save();

            // The session's stored user is signed in, not any identity taken from the request.
            this.AuthenticationService.SetUserAsAuthenticated(punchOutSession.UserProfile.UserName);
            this.SiteContextService.SetBillTo(billToCustomer.Id);
            this.SiteContextService.SetShipTo(shipToCustomer.Id);
            this.CurrentPunchOutSessionProvider.SetCurrentPunchOutSession(punchOutSession);

            // The site currency is set from the order's CurrencyId after the session has been made
            // current.
            this.SiteContextService.SetCurrency(punchOutSession.CustomerOrder.CurrencyId);

            // The returned address is relative, for the caller to redirect to.
            return this.PunchOutHandlerAddresses.GetPunchOutSessionHomePage();
        }
    }
}
