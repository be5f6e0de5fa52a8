/*
 * Declares a dependency on the SearchGeneral setting SearchIndexerName having the value
 * Hawksearch. It builds the category index by handing the repository's category producer to the
 * inherited batch indexer, with the index and index settings passed to the base class.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Hawksearch.SystemSettings;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index
{
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Hawksearch")]
    public sealed class CategorySearchIndexerHawksearch : BaseSearchIndexer<HawksearchCategory>, ICategorySearchIndexer
    {
        private readonly IHawksearchCategoryRepository hawksearchCategoryRepository;

        public CategorySearchIndexerHawksearch(
            IHawksearchIndex index,
            HawksearchSearchIndexSettings searchIndexSettings,
            IHawksearchCategoryRepository hawksearchCategoryRepository) :
            base(index, searchIndexSettings)
        { this.hawksearchCategoryRepository = hawksearchCategoryRepository; }

        public void BuildIndex(string indexName = null, Action<string> logMessage = null)
        {
            logMessage?.Invoke("Starting to index Hawksearch categories.");
            // The repository method is passed as a delegate, so categories are produced inside the
            // batch run. The two trailing flags are passed as true and false.
            // GetAwaiter().GetResult() blocks the caller until the asynchronous batch finishes and
            // rethrows its exception directly rather than wrapped.
            BatchIndexItemsAsync(indexName, this.hawksearchCategoryRepository.GetSearchCategories, "category", logMessage, true, false)
                .GetAwaiter()
                .GetResult();
            logMessage?.Invoke("Category index is Hawksearch complete.");
        }
    }
}
