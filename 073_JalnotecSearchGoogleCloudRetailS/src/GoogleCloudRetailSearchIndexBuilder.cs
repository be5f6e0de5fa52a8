/*
 * Checks the requested index type and passes product index builds to the injected product indexer
 * under the index name "Google Retail Search". An existence check answers true whatever type is
 * asked for.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search;

    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Google Retail Search")]
    public class GoogleCloudRetailSearchIndexBuilder : IThirdPartySearchIndexBuilder
    {
        private readonly IProductSearchIndexer productSearchIndexer;

        public GoogleCloudRetailSearchIndexBuilder(IProductSearchIndexer productSearchIndexer)
        {
            this.productSearchIndexer = productSearchIndexer;
        }

        public void Build(string indexType, bool isPartial = false, Action<string> logger = null, Action<string> logWarning = null)
        {
            // A blank type counts as a product build, and "product" matches in any letter case.
            // Any other type, such as "Category", throws with the lowercased name "category" in
            // the message.
            if (!indexType.IsBlank() && indexType.ToLower() != "product")
            {
                throw new InvalidOperationException("Google Retail search does not support the index type: " + indexType.ToLower());
            }

            productSearchIndexer.BuildProductSearchIndex(partial: isPartial, externalLog: logger, logWarning: logWarning, indexName: "Google Retail Search");
        }

        public bool IndexExists(string indexType = null)
        {
            // we are always just building the index
            return true;
        }
    }
}
