/*
 * Moves each NewsList page on the current website under a new NewsListView widget, and does it
 * only once per database. MigrateContent returns at once if a DatabaseScript row with the marker
 * name exists. Otherwise it takes one row per non-retracted page key and creates a widget under
 * that page, carrying over the page's DefaultPageSize. It then reparents the page's direct
 * children onto the widget and saves that page before moving to the next.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages {
    public class NewsListPageMigrator : IContentMigrator {
        private const string NewsListPageMigratedFieldName = "MigratedToUseNewsListWidget";
        private const string PseudoScriptName = "NewsPageMigrator:RanMigration";

        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IContentCreatorHelper ContentCreatorHelper;
        protected readonly IContentItemRepository ContentItemRepository;
        protected readonly IUnitOfWork UnitOfWork;

        public NewsListPageMigrator(IContentContextProvider contentContextProvider, IContentCreatorHelper contentCreatorHelper, IUnitOfWorkFactory unitOfWorkFactory) {
            ContentContextProvider = contentContextProvider;
            ContentCreatorHelper = contentCreatorHelper;
            // A single unit of work backs both the typed content repository and the direct
            // GetRepository calls, so one Save persists changes made through either.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            ContentItemRepository = UnitOfWork.GetTypedRepository<IContentItemRepository>();
        }

        public void MigrateContent() {
            if (AlreadyRanMigrator()) {
                return;
            }

            foreach (ContentItem newsPageContentItem in GetActiveNewsPages()) {
                MigratePageToNewsListView(newsPageContentItem);
            }

            // The marker is written and saved after all pages are saved.
            UnitOfWork.GetRepository<DatabaseScript>().Insert(new DatabaseScript { ScriptName = PseudoScriptName });
            UnitOfWork.Save();
        }

        /// <summary>
        /// A key with any retracted row is dropped entirely. The remaining rows are fetched, then
        /// grouped by ContentKey in memory, keeping the first row. For example, a key with three
        /// rows, none retracted, yields one item.
        /// </summary>
        private System.Collections.Generic.List<ContentItem> GetActiveNewsPages() => ContentItemRepository.GetTable()
            .Where(contentItem => contentItem.Class == "NewsList"
                                  && contentItem.WebsiteId == ContentContextProvider.CurrentWebsite.Id
                                  && !ContentItemRepository.GetTable().Any(sameContentItem => sameContentItem.IsRetracted
                                                                                              && sameContentItem.ContentKey == contentItem.ContentKey)).ToList()
            .GroupBy(contentItem => contentItem.ContentKey).Select(group => group.First()).ToList();


        private bool AlreadyRanMigrator() => UnitOfWork.GetRepository<DatabaseScript>().GetTable().Any(o => o.ScriptName == PseudoScriptName);

        /// <summary>
        /// The widget is created and saved first so that its ContentKey exists. The widget's own
        /// row is excluded from the query, so it is never reparented onto itself.
        /// </summary>
        private void MigratePageToNewsListView(ContentItem page) {
            Widgets.NewsListView newsListView = CreateNewsListViewFromPage(page);

            ContentItemRepository.GetTable()
                .Where(contentItem => contentItem.PageContentKey == page.ContentKey
                                      && contentItem.ContentKey != newsListView.ContentKey)
                .ToList()
                .ForEach(contentItem => InsertNewsListViewIntoPageHierarchy(page, contentItem, newsListView));

            UnitOfWork.Save();
        }

        private Widgets.NewsListView CreateNewsListViewFromPage(ContentItem page) {
            Widgets.NewsListView newsListView = ContentCreatorHelper.InitializeItem<Widgets.NewsListView>("Content", page.ContentKey);
            ContentItemField defaultPageSizeAttribute = GetDefaultPageSizeAttributeFromPage(page);

            // The value is copied only when a field row exists and holds an integer. Otherwise the
            // widget keeps the DefaultPageSize it was initialized with.
            if (defaultPageSizeAttribute != null && defaultPageSizeAttribute.IntValue.HasValue) {
                newsListView.DefaultPageSize = defaultPageSizeAttribute.IntValue.Value;
            }

            ContentCreatorHelper.SaveItem(newsListView, DateTimeProvider.Current.Now);

            return newsListView;
        }

        /// <summary>
        /// Null PublishOn is mapped to DateTimeOffset.MaxValue, so a row with no PublishOn sorts
        /// ahead of every dated row, and among dated rows the latest wins. No matching row gives
        /// null.
        /// </summary>
        private ContentItemField GetDefaultPageSizeAttributeFromPage(ContentItem page) => UnitOfWork.GetRepository<ContentItemField>().GetTable()
            .Where(contentItemField
                => contentItemField.ContentKey == page.ContentKey
                   && contentItemField.FieldName == "DefaultPageSize")
            .OrderByDescending(contentItemField => contentItemField.PublishOn ?? DateTimeOffset.MaxValue)
            .FirstOrDefault();

        private void InsertNewsListViewIntoPageHierarchy(ContentItem page, ContentItem contentItem, Widgets.NewsListView newsListView) {
            // Only direct children of the page change parent. Deeper items keep their parents and
            // move with them.
            if (contentItem.ParentKey == page.ContentKey) {
                contentItem.ParentKey = newsListView.ContentKey;
            }
        }
    }
}
