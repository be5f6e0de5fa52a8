/*
 * Fills the header widget's view model on each request. `Prepare` runs the base preparer first,
 * then creates a `HeaderViewDrop` and sets its search path, its translated sign-out text and the
 * home page URL as the sign-out return target. It also resolves the widget's stored cart setting
 * into a yes or no answer. When the setting depends on website navigation, `CanShowCart` checks
 * for a signed-in or remembered user and the storefront access mode.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Routing;

    public class HeaderViewPreparer : GenericPreparer<HeaderView>
    {
        protected readonly ICatalogLinkProvider CatalogLinkProvider;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IUrlProvider UrlProvider;
        protected readonly ISearchPathBuilder SearchPathBuilder;

        public HeaderViewPreparer(ITranslationLocalizer translationLocalizer, ICatalogLinkProvider catalogLinkProvider, IUnitOfWorkFactory unitOfWorkFactory, IUrlProvider urlProvider, SecuritySettings securitySettings, IUrlHelper urlHelper) :
            base(translationLocalizer, securitySettings, urlHelper)
        {
            this.CatalogLinkProvider = catalogLinkProvider;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.UrlProvider = urlProvider;
            // Resolved from the service locator rather than injected, so
            // `DependencyLocator.Current` must be set before this preparer is built.
            this.SearchPathBuilder = DependencyLocator.Current.GetInstance<ISearchPathBuilder>();
        }

        public override void Prepare(HeaderView contentItem)
        {
            base.Prepare(contentItem);
            var viewModel = this.CreateViewModel();
            this.PopulateViewModel(viewModel, contentItem);
            contentItem.Drop = viewModel;
        }

        protected virtual HeaderViewDrop CreateViewModel()
        {
            return new HeaderViewDrop();
        }

        protected virtual void PopulateViewModel(HeaderViewDrop model, HeaderView header)
        {
            model.SearchPath = this.SearchPathBuilder.GetSearchPath();
            model.SignOutText = this.T("Sign Out");
            model.SignOutReturnUrl = this.UrlProvider.GetUrl<HomePage>();

            // `Never` hides the cart, `BasedOnWebsiteNavigationSetting` asks `CanShowCart`, and
            // `Always` or any other value shows it.
            model.DisplayCart = header.DisplayCart switch
            {
                HeaderDisplayCart.Never => false,
                HeaderDisplayCart.BasedOnWebsiteNavigationSetting => this.CanShowCart(),
                HeaderDisplayCart.Always => true,
                _ => true,
            };
        }

        /// <summary>
        /// Returns true for a current or remembered user. For anonymous visitors it returns false
        /// only under the three sign-in-required access modes. For example,
        /// `SignInRequiredToAddToCart` hides the cart from a visitor who is not signed in.
        /// </summary>
        private bool CanShowCart()
        {
            if (SiteContext.Current.UserProfileDto != null || SiteContext.Current.RememberedUserProfileDto != null)
            {
                return true;
            }

            var storefrontAccess = this.SecuritySettings.StorefrontAccess;
            if (storefrontAccess != StorefrontAccess.SignInRequiredToBrowse && storefrontAccess != StorefrontAccess.SignInRequiredToAddToCartOrSeePrices && storefrontAccess != StorefrontAccess.SignInRequiredToAddToCart)
            {
                return true;
            }

            return false;
        }
    }
}
