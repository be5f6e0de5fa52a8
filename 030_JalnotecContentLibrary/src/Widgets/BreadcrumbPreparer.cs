/*
 * Builds the breadcrumb trail for the current page by following `ParentKey` links upward until a
 * page has no parent. Each ancestor becomes a `ParentPageDrop` holding its URL, title and CSS
 * class, and the finished list is stored on the widget's per-request `Drop`.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using System.Collections.Generic;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WebFramework;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;

    public class BreadcrumbPreparer : GenericPreparer<Breadcrumb>
    {
        public BreadcrumbPreparer(ITranslationLocalizer translationLocalizer, SecuritySettings securitySettings, IUrlHelper urlHelper) :
            base(translationLocalizer, securitySettings, urlHelper)
        {
        }

        public BreadcrumbPreparer(ITranslationLocalizer translationLocalizer) : base(translationLocalizer)
        {
        }

        public override void Prepare(Breadcrumb contentItem)
        {
            var viewModel = this.CreateViewModel();
            this.PopulateViewModel(viewModel, contentItem);
            contentItem.Drop = viewModel;
        }

        protected virtual BreadcrumbDrop CreateViewModel()
        {
            return new BreadcrumbDrop();
        }

        protected virtual void PopulateViewModel(BreadcrumbDrop model, Breadcrumb breadcrumb)
        {
            var parents = new List<ParentPageDrop>();
            var page = PageContext.Current.Page;
            // Walks from the current page to the root. For a page C whose parent is B and whose
            // grandparent is root A, the list becomes [B] and then [A, B].
            while (page.ParentKey != null)
            {
                var parentPageResultModel = PageContext.Current.ContentHelper.GetPageByVariantKey(page.ParentKey.Value);
                page = parentPageResultModel.Page;

                // We do not want to render the home page or MyAccount page breadcrumb for Vmi pages.
                if ((page.GetType() == typeof(HomePage) || page.GetType() == typeof(MyAccountPage)) && typeof(IVmiContent).IsAssignableFrom(PageContext.Current.Page.GetType()))
                {
                    // `page` has already moved up a level, so skipping the crumb still ends the
                    // loop.
                    continue;
                }

                var crumbData = new ParentPageDrop()
                {
                    Url = PageContext.Current.GenerateUrl(page),
                    Title = page.Title,
                    CssClass = PageContext.Current.Page.ParentKey == page.VariantKey ? string.Empty : "hide-for-small",
                };

                // Inserted at index 0 so that the root ends up first and the nearest parent last.
                parents.Insert(0, crumbData);
            }

            model.Parents = parents;
        }
    }
}
