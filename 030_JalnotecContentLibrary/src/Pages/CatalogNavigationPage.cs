/*
 * Defines a navigation page that AllowedParents limits to HomePage, and a preparer that gives it a
 * category menu tree. The preparer runs the base preparation, asks the catalog link provider for
 * category links, and wraps them in a root link whose text is the page title. The page holds that
 * root only as a per-request value, so views can read it only after the preparer has run in the
 * same request.
 */
using System.Linq;
using Jalnotec.ContentLibrary.Providers;
using Jalnotec.ContentLibrary.Providers.Caching;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.ContentLibrary.Pages
{
    [AllowedParents(typeof(HomePage))]
    public class CatalogNavigationPage : AbstractNavigationPage, ICatalogNavigationPage
    {
        public override string NavigationViewDirectory => "~/Views/Pages/CatalogNavigationPage/Navigation/";

        public virtual NavLinkDto CategoryNavRoot
        {
            // Not saved with the page, and unset until CatalogNavigationPagePreparer.Prepare
            // assigns it in the current request.
            get { return this.GetPerRequestValue<NavLinkDto>(); }
            set { this.SetPerRequestValue(nameof(CategoryNavRoot), value); }
        }
    }

    public class CatalogNavigationPagePreparer : GenericPreparer<CatalogNavigationPage>
    {
        protected readonly ICatalogLinkProvider CatalogLinkProvider;

        public CatalogNavigationPagePreparer(
      ITranslationLocalizer translationLocalizer,
            ICatalogLinkProvider catalogLinkProvider,
            SecuritySettings securitySettings,
            IUrlHelper urlHelper)
            : base(translationLocalizer, securitySettings, urlHelper)
        {
            this.CatalogLinkProvider = catalogLinkProvider;
        }

        public override void Prepare(CatalogNavigationPage contentItem)
        {
            base.Prepare(contentItem);
            var linkList = this.CatalogLinkProvider.GetCategoryMenuLinks();
            // Example: a page titled "Shop" whose provider returns three category links gets a
            // root link with the text "Shop" and those three links as its children, in the
            // provider's order.
            contentItem.CategoryNavRoot = new NavLinkDto()
            {
                LinkText = contentItem.Title,
                NavLinks = linkList.ToList()
            };
        }
    }
}
