/*
 * Defines the order upload content page and two filters that guard it. One sends anonymous
 * visitors to sign-in when the storefront requires sign-in to browse. The other refuses the page
 * when order upload is switched off in cart settings. Each filter returns null when it has nothing
 * to object to.
 */
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Solr;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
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
    public class OrderUploadPage : ContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "ma-order-upload";        
    }

    [DependencyName("IsAuthenticated")]
    [DependencyOrder(750)]
    public class OrderUploadPageIsAuthenticatedFilter : BaseFilter<OrderUploadPage>
    {
        /// <summary>
        /// Injected security settings, of which only StorefrontAccess is read here.
        /// </summary>
        protected readonly SecuritySettings SecuritySettings;

        public OrderUploadPageIsAuthenticatedFilter(IActionResultFactory actionResultFactory, SecuritySettings securitySettings)
        : base(actionResultFactory)
        {
            this.SecuritySettings = securitySettings;
        }

        /// <summary>
        /// The check reads the current SiteContext rather than the page; the page is used only to
        /// build the sign-in redirect.
        /// </summary>
        public override FilterResult Execute(OrderUploadPage page)
        {
            // Only redirects when there is neither a signed-in nor a remembered user and the site
            // requires sign-in to browse (this version has no prospect-created access mode); any
            // other access mode lets anonymous visitors through.
            if (SiteContext.Current.UserProfileDto == null && SiteContext.Current.RememberedUserProfileDto == null && this.SecuritySettings.StorefrontAccess == StorefrontAccess.SignInRequiredToBrowse)
            {
                return this.RedirectToSignIn(page, true);
            }

            return null;
        }
    }

    [DependencyName("IsEnabled")]
    public class OrderUploadPageIsEnabledFilter : IsEnabledFilter<OrderUploadPage>
    {
        protected readonly CartSettings CartSettings;

        /// <summary>
        /// The unit of work factory is only handed on to the base IsEnabledFilter.
        /// </summary>
        public OrderUploadPageIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, CartSettings cartSettings)
        : base(actionResultFactory, unitOfWorkFactory)
        {
            this.CartSettings = cartSettings;
        }

        public override FilterResult Execute(OrderUploadPage page)
        {
            // When OrderUploadEnabled is false, the base class's NotEnabledResult is returned;
            // when it is true, this filter adds nothing.
            if (!CartSettings.OrderUploadEnabled)
            {
                return this.NotEnabledResult();
            }

            return null;
        }
    }
}
