/*
 * A navigation filter that gates a page on who the visitor is. A signed-in profile is checked
 * directly. A remembered profile is checked only when Properties allow remembered users or the
 * page type is in a cached list built from PagesToBeRemembered. Anyone else is sent to sign-in.
 * The check returns not found for users barred from the website or failing the role lists, and a
 * sign-in redirect for guests on pages that don't allow them. It returns null when access is
 * granted. Properties must be set before Apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Account.SystemSettings;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Spire;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Spire.NavigationFilters
{
    public sealed class IsAuthorizedNavigationFilter : BaseNavigationFilter
    {
        /// <summary>
        /// Both services are Lazy, so they are resolved only when a check first needs them. Apply
        /// for a caller with no profile never touches them.
        /// </summary>
        private readonly Lazy<IUserProfileUtilities> userProfileUtilities;
        private readonly Lazy<IAuthenticationService> authenticationService;
        private readonly StorefrontSecuritySettings storefrontSecuritySettings;
        private readonly ICacheManager cacheManager;

        public IsAuthorizedNavigationFilter(
            Lazy<IUserProfileUtilities> userProfileUtilities,
            Lazy<IAuthenticationService> authenticationService,
            StorefrontSecuritySettings storefrontSecuritySettings,
            ICacheManager cacheManager)
        {
            this.userProfileUtilities = userProfileUtilities;
            this.authenticationService = authenticationService;
            this.storefrontSecuritySettings = storefrontSecuritySettings;
            this.cacheManager = cacheManager;
        }

        public IsAuthorizedProperties Properties { get; set; }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            var siteContext = parameter.SiteContext;
            if (siteContext.UserProfileDto != null)
            {
                // A signed-in profile takes precedence, so a remembered profile is ignored
                // whenever both are present.
                return this.CheckAvailabilityForUser(parameter, siteContext.UserProfileDto);
            }
            else if (siteContext.RememberedUserProfileDto != null)
            {
                // IsAllowedForRememberedUser short-circuits the cached page-type lookup.
                if (this.Properties.IsAllowedForRememberedUser || this.IsPageAllowedForRememberedUser(parameter.Page))
                {
                    return this.CheckAvailabilityForUser(parameter, siteContext.RememberedUserProfileDto);
                }
                else if (this.Properties.DisplayLinkForRememberedUser && this.CheckAvailabilityForUser(parameter, siteContext.RememberedUserProfileDto) == null)
                {
                    // Reached only when DisplayLinkForRememberedUser is set and the remembered
                    // user would pass the full check; this redirect passes true as its third
                    // argument. A remembered user who would fail falls through to the plain
                    // redirect below.
                    return RedirectToSignInResult(parameter.SignInPageUrl, parameter.Url, true);
                }
            }

            // Reached with no profile at all, or with a remembered profile that is neither allowed
            // nor shown a link. A remembered user who fails the role rules therefore gets a
            // sign-in redirect here, not not-found.
            return RedirectToSignInResult(parameter.SignInPageUrl, parameter.Url);
        }

        private NavigationFilterResult CheckAvailabilityForUser(NavigationFilterParameter parameter, UserProfileDto userProfileDto)
        {
            // Roles are fetched before the website check, so the lookup runs even for users that
            // check then rejects.
            var rolesForUser = this.authenticationService.Value.GetRolesForUser(userProfileDto.UserName);
            // Users not allowed on this website get not found here, before the role checks.
            if (!this.userProfileUtilities.Value.IsAllowedForWebsite(userProfileDto, parameter.SiteContext.WebsiteDto))
            {
                return NotFoundResult();
            }

            // A non-empty AllowedRoles needs at least one matching role, and any role in a
            // non-empty DisallowedRoles rejects; names compare ignoring case, and null or empty
            // lists impose nothing. For example, Allowed [Admin] and Disallowed [Buyer] with user
            // roles [admin, buyer]: "admin" passes, "buyer" is disallowed, so the result is not
            // found.
            if ((this.Properties.AllowedRoles != null && this.Properties.AllowedRoles.Any()
                && !rolesForUser.Any(o => this.Properties.AllowedRoles.Contains(o.RoleName, StringComparer.OrdinalIgnoreCase)))
                || (this.Properties.DisallowedRoles != null && this.Properties.DisallowedRoles.Any()
                && rolesForUser.Any(o => this.Properties.DisallowedRoles.Contains(o.RoleName, StringComparer.OrdinalIgnoreCase))))
            {
                return NotFoundResult();
            }

            // The guest test follows the role tests, so a guest failing a role rule gets not found
            // rather than a sign-in redirect.
            if (userProfileDto.IsGuest && !this.Properties.IsAllowedForGuestUser)
            {
                return RedirectToSignInResult(parameter.SignInPageUrl, parameter.Url);
            }

            return null;
        }

        private bool IsPageAllowedForRememberedUser(IPublicPageModel page)
        {
            // The ?? turns a null page or null Type into an empty string, so a missing page or
            // type counts as not allowed.
            if ((page?.Type ?? string.Empty).IsBlank())
            {
                return false;
            }

            // Exact, case-sensitive match of the page type against the cached list.
            return this.GetAllowedForRememberedUserPages().Contains(page.Type);
        }

        private List<string> GetAllowedForRememberedUserPages()
        {
            // The list is cached under one fixed key shared by every request. After the first
            // build, changes to PagesToBeRemembered only show once that cache entry is gone.
            return this.cacheManager.GetOrAdd(
                "RememberMeAllowedPages",
                () =>
                {
                    var pages = new List<string>();

                    var pagesToBeRemembered = this.storefrontSecuritySettings.PagesToBeRemembered;

                    // Each setting name maps to one or two page type names. For example, a setting
                    // holding MyLists and Requisitions yields MyListsPage, MyListDetailPage and
                    // RequisitionsPage.
                    if (pagesToBeRemembered.Contains("MyLists"))
                    {
                        pages.Add("MyListsPage");
                        pages.Add("MyListDetailPage");
                    }

                    if (pagesToBeRemembered.Contains("ChangeCustomer"))
                    {
                        pages.Add("ChangeCustomerPage");
                    }

                    if (pagesToBeRemembered.Contains("OrderHistory"))
                    {
                        pages.Add("OrderDetailsPage");
                        pages.Add("OrderHistoryPage");
                    }

                    if (pagesToBeRemembered.Contains("OrderApproval"))
                    {
                        pages.Add("OrderApprovalListPage");
                        pages.Add("OrderApprovalDetailsPage");
                    }

                    if (pagesToBeRemembered.Contains("InvoiceHistory"))
                    {
                        pages.Add("InvoiceHistoryPage");
                        pages.Add("InvoiceDetailsPage");
                    }

                    if (pagesToBeRemembered.Contains("MyQuotes"))
                    {
                        pages.Add("RfqMyQuotesPage");
                        pages.Add("RfqQuoteDetailsPage");
                    }

                    if (pagesToBeRemembered.Contains("JobQuotes"))
                    {
                        pages.Add("RfqJobQuotesPage");
                        pages.Add("RfqJobQuoteDetailsPage");
                    }

                    if (pagesToBeRemembered.Contains("SavedOrders"))
                    {
                        pages.Add("SavedOrderListPage");
                        pages.Add("SavedOrderDetailsPage");
                    }

                    if (pagesToBeRemembered.Contains("Requisitions"))
                    {
                        pages.Add("RequisitionsPage");
                    }

                    return pages;
                });
        }
    }

    /// <summary>
    /// Options read through the filter's Properties. Either role list may be null or empty to skip
    /// that rule. The three flags default to false, so by default guests are sent to sign-in and
    /// remembered users pass only on listed page types.
    /// </summary>
    public class IsAuthorizedProperties
    {
        public IEnumerable<string>  AllowedRoles { get; set; }

        public IEnumerable<string>  DisallowedRoles { get; set; }
        
        public bool IsAllowedForRememberedUser { get; set; }

        public bool DisplayLinkForRememberedUser { get; set; }

        public bool IsAllowedForGuestUser { get; set; }
    }
}
