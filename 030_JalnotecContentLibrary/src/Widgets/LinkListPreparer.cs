/*
 * Turns a LinkList's stored page ids into links for the current request. Each id is resolved as a
 * variant key through the current PageContext. Ids that do not resolve are dropped, as are
 * retracted pages, pages not marked for display, and quick order pages the visitor may not use.
 * The remaining links keep the editor's order, and the list is assigned to the widget's Drop even
 * when it is empty.
 */
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Exceptions;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Apis.Models;
using Jalnotec.WebFramework.Host;
using Jalnotec.Common.Extensions;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class LinkListPreparer : GenericPreparer<LinkList>
    {
        /// <summary>
        /// The base constructor receives these arguments in its own order, which differs from this
        /// constructor's.
        /// </summary>
        public LinkListPreparer(
            SecuritySettings securitySettings,
            ITranslationLocalizer translationLocalizer,
            IUrlHelper urlHelper)
            : base(translationLocalizer, securitySettings, urlHelper)
        {
        }

        public override void Prepare(LinkList contentItem)
        {
            var viewModel = CreateViewModel();
            PopulateViewModel(viewModel, contentItem);
            contentItem.Drop = viewModel;
        }

        protected virtual LinkListDrop CreateViewModel() => new LinkListDrop();

        protected virtual void PopulateViewModel(LinkListDrop model, LinkList linkList)
        {
            var pageLinkList = new List<PageLinkDrop>();

            foreach (var id in linkList.Pages)
            {
                // Declared null outside the try, so a swallowed lookup failure falls through to
                // the null check below.
                GetPageResult<AbstractPage> pageResult = null;
                
                try
                {
                    pageResult = PageContext.Current.ContentHelper.GetPageByVariantKey(id, false);
                }
                catch (ContentVariantNotFoundException)
                {
                    // IGNORE CONTENT ID IF NOT FOUND.  ALLOWS FOR A CHANGE OF USERS WITHOUT
                    // LOSING ACCESS TO THE MENU.
                }

                if (pageResult?.Page == null ||
                    pageResult.Page.IsRetracted ||
                    !pageResult.DisplayLink)
                {
                    continue;
                }

                // Matched on the class name string, ignoring case; other page classes skip this
                // access check.
                if (pageResult.Page.Class.EqualsIgnoreCase("QuickOrderPage") && !IsQuickOrderAllowed())
                {
                    continue;
                }

                // The URL comes from GenerateUrl for the resolved page at request time.
                var pageLink = new PageLinkDrop
                {
                    Url = PageContext.Current.GenerateUrl(pageResult.Page),
                    PageTitle = pageResult.Page.Title,
                };

                pageLinkList.Add(pageLink);
            }

            // Assigned even when empty, so the template gets a list rather than null.
            model.PageLinks = pageLinkList;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||: a signed-in or remembered user is always allowed;
        /// otherwise only when storefront access asks no sign-in.
        /// </summary>
        protected virtual bool IsQuickOrderAllowed() =>
            SiteContext.Current.UserProfileDto != null ||
            SiteContext.Current.RememberedUserProfileDto != null ||
            SecuritySettings.StorefrontAccess != StorefrontAccess.SignInRequiredToBrowse &&
            SecuritySettings.StorefrontAccess != StorefrontAccess.SignInRequiredToAddToCart &&
            SecuritySettings.StorefrontAccess != StorefrontAccess.SignInRequiredToAddToCartOrSeePrices;
    }
}
