/*
 * Chooses where the browser goes once a PunchOut session request has been accepted, and stores
 * that address as an absolute URL on the result. The session's mode, the customer's custom landing
 * page and the number of bill-to and ship-to choices are checked in that order. The first rule
 * that matches picks the path, and each branch then hands on to NextHandler. Every URL is the
 * current request's scheme and authority plus one of three fixed paths, or the landing page.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using System;

namespace Jalnotec.PunchOut.Services.Handlers.SessionRequestHandler
{
    [DependencyName("CreateRedirectUrl")]
    public sealed class CreateRedirectUrl : HandlerBase<SessionRequestParameter, SessionRequestResult>
    {
        private const string CartPath = "/RedirectTo/CartPage";

        private const string ChangeCustomerPath = "/RedirectTo/ChangeCustomerPage";

        private const string DefaultPath = "/RedirectTo/HomePage";

        public override int Order
        {
            get { return 900; }
        }

        public override SessionRequestResult Execute(IUnitOfWork unitOfWork, SessionRequestParameter parameter, SessionRequestResult result)
        {
            // The repository is fetched for every request, although only the ship-address branch
            // below queries it.
            var customerRepository = unitOfWork.GetTypedRepository<ICustomerRepository>();
            var customer = result.PunchOutSession.CustomerOrder.Customer;
            var userProfile = result.PunchOutSession.UserProfile;
            var website = result.PunchOutSession.CustomerOrder.Website;

            // Edit and Inspect sessions always go to the cart, before the landing page or address
            // rules are looked at. The mode is a string compared to enum names without regard to
            // case, so "edit" also matches.
            if (result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Edit.ToString(), StringComparison.OrdinalIgnoreCase)
                || result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Inspect.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                result.RedirectUrl = CreateUrl(CartPath);
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (customer.CustomLandingPage.IsNotBlank())
            {
                // A missing leading slash is added: a landing page of "deals" becomes "/deals",
                // and "/deals" stays as it is.
                var customLandingPage = customer.CustomLandingPage.StartsWith("/") ? customer.CustomLandingPage : $"/{customer.CustomLandingPage}";
                result.RedirectUrl = CreateUrl(customLandingPage);
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // When the session has already resolved a ship address, the customer-choice page is
            // skipped and the home page is used.
            if (!result.PunchOutSession.ShipAddressIdResolved)
            {
                // More than one bill-to for the website, or more than one ship-to for this
                // customer and user, means the user must pick one. With exactly one of each, the
                // user goes to the home page.
                if (customerRepository.GetAvailableBillToCount(website, userProfile) > 1
                    || customerRepository.GetAvailableShipToCount(customer, userProfile.Id, website.Id) > 1)
                {
                    result.RedirectUrl = CreateUrl(ChangeCustomerPath);
                    return this.NextHandler.Execute(unitOfWork, parameter, result);
                }
            }

            result.RedirectUrl = CreateUrl(DefaultPath);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
        
        private static string CreateUrl(string path)
        {
            return HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority) + path;
        }
    }
}
