/*
 * Builds the ItemList view model for the current request. Paging values come from query string
 * parameters keyed by the widget's Id. Child pages of the root page are filtered and then sliced
 * down to one page. The result is stored on the widget's per-request Drop. Prepare calls
 * CreateViewModel and then PopulateViewModel, and both are virtual, so a subclass can change the
 * drop type or add data.
 */
using System;
using System.Linq;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Context;
using Jalnotec.Core.Exceptions;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Apis.Models;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Host;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class ItemListPreparer : GenericPreparer<ItemList>
    {
        protected readonly IContentHelper ContentHelper;

        protected readonly IHttpContextAccessor HttpContextAccessor;

        public ItemListPreparer(
            IContentHelper contentHelper,
            IHttpContextAccessor httpContextAccessor,
            ITranslationLocalizer translationLocalizer,
            SecuritySettings securitySettings,
            IUrlHelper urlHelper)
            : base(translationLocalizer, securitySettings, urlHelper)
        {
            ContentHelper = contentHelper;
            HttpContextAccessor = httpContextAccessor;
        }

        public override void Prepare(ItemList contentItem)
        {
            var model = CreateViewModel();
            PopulateViewModel(model, contentItem);
            contentItem.Drop = model;
        }

        protected virtual ItemListDrop CreateViewModel() => new ItemListDrop();

        protected virtual void PopulateViewModel(ItemListDrop model, ItemList itemList)
        {
            // Prefixing the keys with the widget Id lets several lists on one page page
            // independently; for example, Id 42 reads "42_page" and "42_pageSize".
            var itemListId = itemList.Id.ToString();
            var pageQueryKey = itemListId + "_page";
            var pageSizeQueryKey = itemListId + "_pageSize";

            // PARSE QUERY PARAMS FOR PAGING INFORMATION

            var pageNumber = HttpContextAccessor.HttpContext.Request.ParseIntFromQueryString(pageQueryKey, 1);

            // Falls back to the widget's DefaultPageSize, just as the page number above falls back
            // to 1.
            var pageSize = HttpContextAccessor.HttpContext.Request.ParseIntFromQueryString(pageSizeQueryKey, itemList.DefaultPageSize);

            // GET ALL CHILD PAGES THAT HAVE A TITLE AND URL

            var childPages = ContentHelper.GetChildPages<ContentPage>(itemList.RootPageName)
                .Where(
                    o => o.Url.IsNotBlank() &&
                         o.Title.IsNotBlank())
                .ToList();

            // With no usable children, the model keeps its defaults (no ItemListId, empty Pages,
            // default Pagination), and Prepare still assigns it.
            if (!childPages.Any())
            {
                return;
            }

            model.ItemListId = itemListId;

            // POPULATE ROOT PAGE PROPERTIES FOR SHOW MORE BUTTON

            var rootPageResult = ContentHelper.GetPage<ContentPage>(itemList.RootPageName, false);

            var rootPage = rootPageResult.Page;

            // Lets the template know whether the root page lookup found a page before it offers a
            // link to it.
            model.RootPageExists = rootPage != null;

            model.RootPageTitle = rootPage?.Title;

            model.RootPageName = itemList.RootPageName;

            // POPULATE THE ITEM TILES BASED ON THE PAGING INFORMATION

            model.Pages = childPages
                .Skip(pageSize * (pageNumber - 1))
                .Take(pageSize)
                .Select(
                    p => new ItemListViewPageDrop
                    {
                        Url = p.Url,
                        Title = p.Title,
                        Summary = p.Summary,
                    })
                .ToList();

            // The count is of all filtered children, not of the current slice. For example, 12
            // children with size 5 on page 3 give Skip(10).Take(5), which is items 11 and 12.
            model.Pagination = new PagingInfo(pageNumber, pageSize, childPages.Count, itemList.DefaultPageSize);
        }
    }
}
