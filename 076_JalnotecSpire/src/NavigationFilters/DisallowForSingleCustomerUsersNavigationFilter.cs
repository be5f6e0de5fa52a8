/*
 * A navigation filter that hides a link, by returning a result with DisplayLink false, for
 * signed-in non-guest users who have fewer than two available bill-tos and fewer than two
 * ship-tos. Anonymous callers, guests and users with a choice of customer get null. Both counts
 * come from the customer repository of a unit of work taken from the factory on each call.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Spire;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Spire.NavigationFilters
{
    public sealed class DisallowForSingleCustomerUsersNavigationFilter : BaseNavigationFilter
    {
        private readonly IAuthenticationService authenticationService;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public DisallowForSingleCustomerUsersNavigationFilter(
            IAuthenticationService authenticationService,
            IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.authenticationService = authenticationService;
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            if (this.authenticationService.IsAuthenticated() && parameter.SiteContext.UserProfileDto != null && !parameter.SiteContext.UserProfileDto.IsGuest)
            {
	            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
	            var billTo = parameter.SiteContext.BillTo;

                var totalBillTos = unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableBillTos(parameter.SiteContext.WebsiteDto, parameter.SiteContext.UserProfileDto.Id).Count();
                // Ship-tos are counted only for the site context's current bill-to, not across all
                // available bill-tos.
                var totalShipTos = unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableShipTos(billTo, parameter.SiteContext.UserProfileDto.Id, parameter.SiteContext.WebsiteDto.Id).Count();

                // Both counts must be under two to hide the link. For example, (1 bill-to, 3
                // ship-tos) keeps the link, (2, 1) keeps it, and (0, 1) hides it.
                if (totalBillTos < 2 && totalShipTos < 2)
                {
                    return new NavigationFilterResult
                           {
                               DisplayLink = false
                           };
                }
            }

            return null;
        }
    }
}
