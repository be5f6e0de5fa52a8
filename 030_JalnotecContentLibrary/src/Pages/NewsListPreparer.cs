/*
 * Fills a news list's view model with one page of its child NewsPage items, newest first, plus
 * paging info. Page number and size come from query-string keys prefixed with the list's own id,
 * so several lists on one page page independently.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    public class NewsListPreparer : GenericPreparer<NewsList>
    {
        protected readonly IContentHelper ContentHelper;
        protected readonly IParameterProvider ParameterProvider;

        public NewsListPreparer(IContentHelper contentHelper, IContextProvider contextProvider, IParameterProvider parameterProvider, ITranslationLocalizer translationLocalizer)
            : base(contextProvider, translationLocalizer)
        {
            this.ContentHelper = contentHelper;
            this.ParameterProvider = parameterProvider;
        }

        public override void Prepare(NewsList contentItem)
        {
            var view = this.CreateViewModel();
            this.PopulateViewModel(view, contentItem);
            contentItem.ViewModel = view;
        }

        protected virtual NewsListViewModel CreateViewModel()
        {
            return new NewsListViewModel();
        }

        protected virtual void PopulateViewModel(NewsListViewModel model, NewsList newsList)
        {
            // Hyphens in the id become underscores, so it can serve in query keys and script
            // names.
            model.NewsListId = newsList.Id.ToString().Replace('-', '_');

            // An absent "<id>_page" value means page 1. A present non-numeric value makes
            // int.Parse throw.
            var currentPage = ParameterProvider.QueryString(model.NewsListId + "_page") != null? int.Parse(ParameterProvider.QueryString(model.NewsListId + "_page")) : 1;
            // Without a query value, the list's DefaultPageSize applies.
            var pageSize = ParameterProvider.QueryString(model.NewsListId + "_pageSize") != null ? int.Parse(ParameterProvider.QueryString(model.NewsListId + "_pageSize")) : newsList.DefaultPageSize;
            var pages = ContentHelper.GetChildPages<NewsPage>(newsList.PageContentKey, true).OrderByDescending(o => o.PublishDate);

            // Page 3 with size 10 skips 20 items and takes the next 10. A page past the end yields
            // an empty list.
            model.NewsPages = pages.Skip(pageSize * (currentPage - 1)).Take(pageSize).ToList();
            // The total is counted over all child pages. The two script callback names embed the
            // list id.
            model.PagingInfo = new JalnoTec.Mvc.Models.Paging.PagingInfo(currentPage, pageSize, pages.Count(), pageSize, "jalnotec.itemlist_" + model.NewsListId + ".changePage", "jalnotec.itemlist_" + model.NewsListId + ".changePageSize");
        }
    }
}
