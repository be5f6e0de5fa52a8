/*
 * Picks where the buyer's browser goes after a session request and stores an absolute URL on
 * result.RedirectUrl. The checks run in a fixed priority: Auto or Edit sessions go to the cart,
 * then the customer's custom landing page, then the change-customer page, otherwise home. The
 * change-customer page is chosen only when the ship address is unresolved and more than one
 * bill-to or ship-to is available. Each branch sets the URL and then calls the next handler, so
 * exactly one URL is set. It reads the session's CustomerOrder, Customer, Website and UserProfile,
 * which must all be present.
 */
using System;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.PunchOut.Services.Handlers.SessionRequestHandler
{
    [DependencyName(nameof(CreateRedirectUrl))]
    public sealed class CreateRedirectUrl : HandlerBase<SessionRequestParameter, SessionRequestResult>
    {
        private const string CartPath = @"/RedirectTo/CartPage";
        private const string ChangeCustomerPath = @"/RedirectTo/ChangeCustomerPage";
        private const string DefaultPath = @"/RedirectTo/HomePage";
        
        public override int Order
        {
            get { return 900; }
        }

        public override SessionRequestResult Execute(IUnitOfWork unitOfWork, SessionRequestParameter parameter, 
            SessionRequestResult result)
        {
            var customerRepository = unitOfWork.GetTypedRepository<ICustomerRepository>();

            var customer = result.PunchOutSession.CustomerOrder.Customer;
            var userProfile = result.PunchOutSession.UserProfile;
            var website = result.PunchOutSession.CustomerOrder.Website;

            // Mode is stored as a string and compared to the enum names ignoring case, so "edit"
            // matches Edit.
            if (result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Auto.ToString(), StringComparison.OrdinalIgnoreCase) || result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Edit.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                result.RedirectUrl = CreateUrl(CartPath);
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (customer.CustomLandingPage.IsNotBlank())
            {
                // A landing page given as "deals" becomes "/deals", and "/deals" is kept as is.
                string path = customer.CustomLandingPage.StartsWith("/") ? customer.CustomLandingPage : $"/{customer.CustomLandingPage}";

                result.RedirectUrl = CreateUrl(path);
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The counts are queried only when ShipAddressIdResolved is false, because of
            // short-circuit evaluation. A count of exactly 1 for both does not send the user to
            // the change-customer page.
            if (!result.PunchOutSession.ShipAddressIdResolved
                && (customerRepository.GetAvailableBillToCount(website, userProfile) > 1
                    || customerRepository.GetAvailableShipToCount(customer, userProfile.Id, website.Id) > 1))
            {
                result.RedirectUrl = CreateUrl(ChangeCustomerPath);
                return this.NextHandler.Execute(unitOfWork, parameter, result);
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
