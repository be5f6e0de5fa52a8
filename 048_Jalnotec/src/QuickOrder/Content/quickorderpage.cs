/*
 * Defines the quick order content page and a filter that sends anonymous visitors to sign-in when
 * the storefront demands sign-in to browse. In every other case the filter returns null and adds
 * no result.
 */
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Solr;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.Translation;
using Jalnotec.Data.Entities;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Core.Context;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.QuickOrder.Content
{
    public class QuickOrderPage : ContentPage, ICreatableContent
    {
        /// <summary>
        /// CSS class name used as the page default.
        /// </summary>
        protected override string DefaultCssClass => "quick-order-2";
    }

    [DependencyName("IsAuthenticated")]
    [DependencyOrder(750)]
    public class QuickOrderPageIsAuthenticatedFilter : BaseFilter<QuickOrderPage>
    {
        /// <summary>
        /// Injected security settings, of which only StorefrontAccess is consulted.
        /// </summary>
        protected readonly SecuritySettings SecuritySettings;

        public QuickOrderPageIsAuthenticatedFilter(IActionResultFactory actionResultFactory, SecuritySettings securitySettings)
        : base(actionResultFactory)
        {
            this.SecuritySettings = securitySettings;
        }

        /// <summary>
        /// The condition reads the current SiteContext, and the page argument only feeds the
        /// sign-in redirect.
        /// </summary>
        public override FilterResult Execute(QuickOrderPage page)
        {
            // Anonymous visitors pass unless sign-in is required to browse (this version has no
            // prospect-created access mode); a remembered user also counts as signed in.
            if (SiteContext.Current.UserProfileDto == null && SiteContext.Current.RememberedUserProfileDto == null && this.SecuritySettings.StorefrontAccess == StorefrontAccess.SignInRequiredToBrowse)
            {
                return this.RedirectToSignIn(page, true);
            }

            return null;
        }
    }
}
