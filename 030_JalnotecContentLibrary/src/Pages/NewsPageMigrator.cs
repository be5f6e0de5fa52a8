/*
 * Wraps the content of each NewsPage page on the current website in a new NewsPageView widget,
 * running only once per database. MigrateContent returns at once when a DatabaseScript row with
 * the marker name exists. Otherwise each distinct, non-retracted page key gets a widget created
 * and saved under it, its direct children are reparented onto that widget, and the page is saved
 * before the next one. The marker row is inserted and saved after the loop.
 */
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages {
    public class NewsPageMigrator : IContentMigrator {
        private const string NewsListPageMigratedFieldName = "MigratedToUseNewsPageWidget";
        private const string PseudoScriptName = "NewsPageMigrator:RanMigration";

        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IContentCreatorHelper ContentCreatorHelper;
        protected readonly IContentItemRepository ContentItemRepository;
        protected readonly IUnitOfWork UnitOfWork;

        public NewsPageMigrator(IContentContextProvider contentContextProvider, IContentCreatorHelper contentCreatorHelper, IUnitOfWorkFactory unitOfWorkFactory) {
            ContentContextProvider = contentContextProvider;
            ContentCreatorHelper = contentCreatorHelper;
            // Both the typed content repository and the DatabaseScript repository come from this
            // one unit of work, so its Save persists changes from either.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            ContentItemRepository = UnitOfWork.GetTypedRepository<IContentItemRepository>();
        }

        public void MigrateContent() {
            if (AlreadyRanMigrator()) {
                return;
            }

            foreach (ContentItem newsPageContentItem in GetActiveNewsPages()) {
                MigratePageToWidget(newsPageContentItem);
            }

            UnitOfWork.GetRepository<DatabaseScript>().Insert(new DatabaseScript { ScriptName = PseudoScriptName });
            UnitOfWork.Save();
        }

        /// <summary>
        /// Any retracted row for a key excludes that key. The remaining rows are fetched and
        /// grouped in memory, so a page stored as several rows is migrated once, using its first
        /// row.
        /// </summary>
        private System.Collections.Generic.List<ContentItem> GetActiveNewsPages() => ContentItemRepository.GetTable()
            .Where(contentItem => contentItem.Class == "NewsPage"
                                  && contentItem.WebsiteId == ContentContextProvider.CurrentWebsite.Id
                                  && !ContentItemRepository.GetTable().Any(sameContentItem => sameContentItem.IsRetracted
                                                                                              && sameContentItem.ContentKey == contentItem.ContentKey)).ToList()
            .GroupBy(contentItem => contentItem.ContentKey).Select(group => group.First()).ToList();


        private bool AlreadyRanMigrator() => UnitOfWork.GetRepository<DatabaseScript>().GetTable().Any(o => o.ScriptName == PseudoScriptName);

        private void MigratePageToWidget(ContentItem page) {
            Widgets.NewsPageView newsListView = CreateNewsListViewFromPage(page);

            // The widget's own row is excluded, so it is never made its own parent.
            ContentItemRepository.GetTable()
                .Where(contentItem => contentItem.PageContentKey == page.ContentKey
                                      && contentItem.ContentKey != newsListView.ContentKey)
                .ToList()
                .ForEach(contentItem => InsertWidgetIntoPageHierarchy(page, contentItem, newsListView));

            UnitOfWork.Save();
        }

        private Widgets.NewsPageView CreateNewsListViewFromPage(ContentItem page) {
            // No page field is copied to this widget; it is saved as initialized.
            Widgets.NewsPageView newsListView = ContentCreatorHelper.InitializeItem<Widgets.NewsPageView>("Content", page.ContentKey);


            ContentCreatorHelper.SaveItem(newsListView, DateTimeProvider.Current.Now);

            return newsListView;
        }

        private void InsertWidgetIntoPageHierarchy(ContentItem page, ContentItem contentItem, Widgets.NewsPageView newsPageView) {
            // Items deeper in the tree keep their parent and move along with it.
            if (contentItem.ParentKey == page.ContentKey) {
                contentItem.ParentKey = newsPageView.ContentKey;
            }
        }
    }
}
