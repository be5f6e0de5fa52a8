/*
 * Turns an incoming redirect into a signed-in punch-out session. It reads the "ps" query parameter
 * as a GUID, loads the matching stored session and rejects bad input with a different exception at
 * each check. It then appends an access entry with the caller's IP address and saves it. After
 * that it signs in the session's user, sets the request context and currency from the session's
 * order, and registers the session with the shared punch-out session provider. It returns the
 * punch-out home page address so the caller can redirect there.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System;
    using System.Collections.Specialized;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Repositories.Interfaces;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutSessionRequestService : IPunchOutSessionRequestService
    {
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        protected readonly IContextProvider ContextProvider;

        protected readonly IPunchOutHandlerAddresses PunchOutHandlerAddresses;

        protected readonly IAuthenticationService AuthenticationService;

        protected readonly IArgumentContract ArgumentContract;

        public PunchOutSessionRequestService(
            IUnitOfWork unitOfWork, 
            ICurrentPunchOutSessionProvider currentPunchOutSessionProvider,
            IContextProvider contextProvider,
            IPunchOutHandlerAddresses punchOutHandlerAddresses,
            IAuthenticationService authenticationService,
            IArgumentContract argumentContract)
        {
            // This is assigned before any check because every null assertion below runs through
            // it.
            this.ArgumentContract = argumentContract;
            // Each AssertNotNull returns an object that takes the next check, so the chain stops
            // at the first null dependency.
            this.ArgumentContract.AssertNotNull(unitOfWork, "unitOfWork")
                .AssertNotNull(currentPunchOutSessionProvider, "currentPunchOutSessionProvider")
                .AssertNotNull(contextProvider, "contextProvider")
                .AssertNotNull(punchOutHandlerAddresses, "punchOutHandlerAddresses")
                .AssertNotNull(authenticationService, "authenticationService");

            this.UnitOfWork = unitOfWork;
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
            this.ContextProvider = contextProvider;
            this.PunchOutHandlerAddresses = punchOutHandlerAddresses;
            this.AuthenticationService = authenticationService;
        }

        /// <summary>
        /// Accepts result from punch out setup request and then parses it and updates our database with the necessary information.
        /// </summary>
        /// <returns>A string which is used to redirect the user to a punchout session.</returns>
        public virtual string HandleSessionRequest(NameValueCollection queryStringParameters, string userHostAddress)
        {
            // The NameValueCollection indexer gives null for a missing key, so the check below
            // rejects both an absent "ps" parameter and an empty one.
            var encodedSessionId = queryStringParameters["ps"];

            if (string.IsNullOrEmpty(encodedSessionId))
            {
                throw new ArgumentException("The incoming request is invalid");
            }

            var punchOutSessionRepository = this.UnitOfWork.GetRepository<PunchOutSession>();

            Guid sessionId;
            // The value must be a GUID in a format that Guid.TryParse accepts, such as the
            // hyphenated 32-digit form. Any other text ends with ArgumentOutOfRangeException and
            // not a parse exception.
            var wasValid = Guid.TryParse(encodedSessionId, out sessionId);

            if (!wasValid)
            {
                throw new ArgumentOutOfRangeException("queryStringParameters", "has invalid id parameter.");
            }

            var punchOutSession = punchOutSessionRepository.Get(sessionId);

            if (punchOutSession == null)
            {
                throw new NullReferenceException("The punchout session can not be null.");
            }

            // Unknown is the mode ParsePunchOutMode starts from when it reads a setup request, and
            // a session in that mode is refused before anything is written.
            if (punchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Unknown))
            {
                throw new InvalidOperationException("The current punchout session is in an unknown state.");
            }

            // Each call adds one access entry, so a user who opens the same "ps" link three times
            // leaves three entries holding their IP addresses.
            punchOutSession.AddPunchOutSessionAccess(new PunchOutSessionAccess() { IpAddress = userHostAddress });
            punchOutSessionRepository.Insert(punchOutSession);
            // The save runs before sign-in and context setup, so the access entry stays stored
            // even if one of the later steps throws.
            this.UnitOfWork.Save();

            // The user name comes from the session's UserProfile, so that profile must be loaded
            // with the session.
            this.AuthenticationService.SetUserAsAuthenticated(
                this.ContextProvider.CurrentApplicationName,
                punchOutSession.UserProfile.UserName);

            // The customer, ship-to and order all come from the session's CustomerOrder. The last
            // three context arguments are passed as null.
            this.ContextProvider.SetContext(
                punchOutSession.UserProfile,
                punchOutSession.CustomerOrder.Customer,
                punchOutSession.CustomerOrder.ShipTo,
                punchOutSession.CustomerOrder,
                null,
                null,
                null);

            // PunchOutSessionStateService reports IsPunchOutSession through this same provider.
            this.CurrentPunchOutSessionProvider.SetCurrentPunchOutSession(punchOutSession);
            this.ContextProvider.SetCurrentCurrencyCode(punchOutSession.CustomerOrder.CurrencyCode);

            return this.PunchOutHandlerAddresses.GetPunchOutSessionHomePage();
        }
    }
}
