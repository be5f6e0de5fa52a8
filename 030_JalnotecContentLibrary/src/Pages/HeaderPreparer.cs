/*
 * Builds the header's view model while content is prepared: category menu links, the sign-out text
 * and return URL, and whether the cart is shown. Prepare runs the base preparation first, then
 * creates and fills a HeaderViewModel and attaches it to the Header item. CreateViewModel and
 * PopulateViewModel are virtual, so subclasses can replace the model or how it is filled. Cart
 * visibility combines the header's HeaderDisplayCart choice with the current user and the site's
 * "WebsiteNavigation" configuration value. That value is read through a unit of work obtained once
 * in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Routing;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    public class HeaderPreparer : GenericPreparer<Header>
    {
        protected ICatalogLinkProvider CatalogLinkProvider;
        protected IUrlProvider UrlProvider;
        protected IUnitOfWork UnitOfWork;

        public HeaderPreparer(
            IContextProvider contextProvider, 
            ITranslationLocalizer translationLocalizer, 
            ICatalogLinkProvider catalogLinkProvider, 
            IUnitOfWorkFactory unitOfWorkFactory, 
            IUrlProvider urlProvider) :
                base(contextProvider, translationLocalizer)
        {
            this.CatalogLinkProvider = catalogLinkProvider;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.UrlProvider = urlProvider;
        }

        public override void Prepare(Header contentItem)
        {
            // Base preparation runs before the view model is built and attached.
            base.Prepare(contentItem);
            var view = this.CreateViewModel();
            this.PopulateViewModel(view, contentItem);
            contentItem.ViewModel = view;
        }

        protected virtual HeaderViewModel CreateViewModel()
        {
            return new HeaderViewModel();
        }

        protected virtual void PopulateViewModel(HeaderViewModel model, Header header)
        {
            var dbCategoryMenu = CatalogLinkProvider.GetCategoryMenuLinks();
            // Each category link becomes a pair of its category id and link text, kept in the
            // provider's order.
            model.ActiveBaseCategories = (dbCategoryMenu.Select(c => new KeyValuePair<Guid, string>(c.CategoryId, c.LinkText))).ToList();

            model.SignOutText = T("Sign Out");
            model.SignOutReturnUrl = UrlProvider.GetUrl<HomePage>();

            // Never gives false and BasedOnWebsiteNavigationSetting defers to CanShowCart. Because
            // the last operand ends in "|| true", every other value gives true.
            model.DisplayCart = header.DisplayCart != HeaderDisplayCart.Never &&
                                (header.DisplayCart == HeaderDisplayCart.BasedOnWebsiteNavigationSetting
                                    ? CanShowCart()
                                    : header.DisplayCart == HeaderDisplayCart.Always || true);
        }

        private bool CanShowCart()
        {
            // A signed-in user sees the cart whatever the navigation setting is.
            if (ContextProvider.CurrentUserProfile != null)
            {
                return true;                
            }

            var websiteNavigationSetting = UnitOfWork
                .GetTypedRepository<IWebSiteConfigurationRepository>()
                .GetOrCreateByName<string>("WebsiteNavigation");

           // Guests see the cart unless the setting equals, ignoring case,
           // "SignInRequiredToAddToCart" or "SignInRequiredToAddToCartOrSeePrices". For example,
           // "signinrequiredtoaddtocart" hides it.
           if (!websiteNavigationSetting.EqualsIgnoreCase("SignInRequiredToAddToCart") && !websiteNavigationSetting.EqualsIgnoreCase("SignInRequiredToAddToCartOrSeePrices"))
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Header setting that PopulateViewModel reads to choose cart visibility.
    /// </summary>
    public enum HeaderDisplayCart
    {
        Always,
        BasedOnWebsiteNavigationSetting,
        Never
    }

    public class HeaderViewModel
    {
        public virtual bool DisplayCart { get; set; }

        public virtual IList<KeyValuePair<Guid, string>> ActiveBaseCategories { get; set; }
        
        public string SignOutText { get; set; }

        public string SignOutReturnUrl { get; set; }
    }
}
