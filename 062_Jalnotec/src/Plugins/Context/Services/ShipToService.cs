/*
 * Picks the current ship-to customer for a signed-in user and bill-to, and keeps its id in the
 * "CurrentShipToId" cookie. GetShipTo prefers a punch-out session's ship-to, then a signed cookie
 * id, then a query id, then any cookie id, and finally the repository's default ship-to. Every id
 * is matched against the ship-tos available to that bill-to, user and website. SetShipTo takes the
 * user, bill-to and website from SiteContext.Current rather than from its parameter, and writes or
 * clears the cookie.
 */
namespace Jalnotec.Plugins.Context.Services
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Context.Services;
    using Jalnotec.Core.Context.Services.Parameters;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.PunchOut.Services.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;

    public class ShipToService : IShipToService, IDependency
    {
        public const string BillToNotAllowedForShipTo = "The bill to is not allowed for the ship to.";
        public const string ShipToNotFound = "The ship to requested cannot be found.";

        protected readonly Lazy<ICookieManager> CookieManager;
        /// <summary>
        /// AllowCreateNewShipToAddress decides whether SetShipTo treats a missing ship-to as an
        /// error.
        /// </summary>
        protected readonly StorefrontUserPermissionsSettings StorefrontUserPermissionsSettings;
        protected readonly IPunchOutPipeline PunchOutPipeline;

        public ShipToService(Lazy<ICookieManager> cookieManager, StorefrontUserPermissionsSettings storefrontUserPermissionsSettings, IPunchOutPipeline punchOutPipeline)
        {
            this.CookieManager = cookieManager;
            this.StorefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
            this.PunchOutPipeline = punchOutPipeline;
        }

        public Customer GetShipTo(GetShipToParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            if (parameter.UnitOfWork == null)
            {
                throw new ArgumentNullException("UnitOfWork");
            }

            if (parameter.Website == null)
            {
                throw new ArgumentNullException("Website");
            }

            // Without a user or a bill-to, no ship-to is resolved and the cookie is left
            // untouched.
            if (parameter.UserProfile == null || parameter.BillTo == null)
            {
                return null;
            }

            var repository = parameter.UnitOfWork.GetTypedRepository<ICustomerRepository>();

            // An active punch-out session's ship-to overrides every id from the link or the
            // cookie.
            var punchOutSessionResult = this.PunchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter { GetShipTo = true });
            if (punchOutSessionResult.PunchOutSession != null)
            {
                return punchOutSessionResult.PunchOutSession.CustomerOrder.ShipTo;
            }

            // A signed cookie id is used when it is among the available ship tos, but only when
            // the link gives no id, so a link id still takes priority.
            if (parameter.SignatureVerified && parameter.CookieShipToId.HasValue)
            {
                if (!parameter.QueryShipToId.HasValue)
                {
                    var shipTo = repository.GetAvailableShipTos(parameter.BillTo, parameter.UserProfile.Id, parameter.Website.Id).FirstOrDefault(o => o.Id == parameter.CookieShipToId.Value);
                    // Only this branch checks IsActive; when the cookie ship-to is missing or
                    // inactive, control continues to the lookups below.
                    if (shipTo != null && shipTo.IsActive)
                    {
                        return shipTo;
                    }
                }
            }

            Customer shipToResult = null;

            // The available ship-tos are read again here, so the later id lookups all search one
            // list.
            var shipTos = repository.GetAvailableShipTos(parameter.BillTo, parameter.UserProfile.Id, parameter.Website.Id);
            if (parameter.QueryShipToId.HasValue)
            {
                shipToResult = shipTos.FirstOrDefault(o => o.Id == parameter.QueryShipToId.Value);
                if (shipToResult != null)
                {
                    // Only an id from the query writes the cookie, so a valid link id is
                    // remembered for later requests.
                    this.CookieManager.Value.Add("CurrentShipToId", shipToResult.Id.ToString(), null);
                }
            }

            // Also reached when the query id matched nothing: for example, an unknown query id
            // together with a cookie id that is available resolves to the cookie's ship-to.
            if (shipToResult == null && parameter.CookieShipToId.HasValue)
            {
                shipToResult = shipTos.FirstOrDefault(o => o.Id == parameter.CookieShipToId.Value);
            }

            if (shipToResult == null)
            {
                // The default may itself be null, and that null is returned to the caller.
                shipToResult = repository.GetDefaultShipTo(parameter.BillTo, parameter.UserProfile.Id, parameter.Website.Id);
            }

            return shipToResult;
        }

        public void SetShipTo(SetShipToParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }

            if (parameter.UnitOfWork == null)
            {
                throw new ArgumentNullException("UnitOfWork");
            }

            // The cookie is cleared when there is no user or bill-to, so a stale ship-to id is not
            // reused.
            if (SiteContext.Current.UserProfileDto == null || SiteContext.Current.BillTo == null)
            {
                this.CookieManager.Value.Remove("CurrentShipToId");
                return;
            }

            var repository = parameter.UnitOfWork.GetTypedRepository<ICustomerRepository>();

            var website = SiteContext.Current.WebsiteDto;
            var id = SiteContext.Current.UserProfileDto.Id;
            var billTo = SiteContext.Current.BillTo;
            // Without a ShipToId, the default ship-to for the bill-to and user is chosen.
            var shipTo = parameter.ShipToId.HasValue ? repository.GetAvailableShipTos(billTo, id, website.Id).FirstOrDefault(o => o.Id == parameter.ShipToId.Value) : repository.GetDefaultShipTo(billTo, id, website.Id);
            if (shipTo == null)
            {
                // When new ship-to addresses may be created, a missing ship-to is not an error and
                // the cookie is left as it was.
                if (!this.StorefrontUserPermissionsSettings.AllowCreateNewShipToAddress)
                {
                    throw new InvalidOperationException(ShipToNotFound);
                }
            }
            else
            {
                this.CookieManager.Value.Add("CurrentShipToId", shipTo.Id.ToString(), null);
            }
        }
    }
}
