/*
 * Produces the product documents that an index run writes, as lazily evaluated sequences. Full and
 * incremental runs share GetElasticsearchProducts, which calls three indexer pipeline steps in
 * order: prepare, fetch the indexable products using the incremental flag and the build version,
 * then create one document per indexable product, passing each step's result to
 * PipelineHelper.VerifyResults. GetDeactivatedElasticsearchProducts instead reads the database
 * directly and yields Id-only documents for flagged products that are outside their active window,
 * one for each live language of an active website. Because these are iterators, no query or
 * pipeline step runs until the caller enumerates, and enumerating twice runs everything twice.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines;
    using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters;

    public sealed class ElasticsearchProductRepository : IElasticsearchProductRepository
    {
        private readonly IProductIndexerPipeline productIndexerPipeline;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        /// <summary>
        /// Read once from the search settings when the repository is constructed, then passed to
        /// every GetIndexableProducts call.
        /// </summary>
        private readonly BuildVersion buildVersion;

        public ElasticsearchProductRepository(IProductIndexerPipeline productIndexerPipeline, IUnitOfWorkFactory unitOfWorkFactory, SearchGeneralSettings searchGeneralSettings)
        {
            this.productIndexerPipeline = productIndexerPipeline;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.buildVersion = searchGeneralSettings.BuildVersion;
        }

        /// <summary>
        /// Resolves SearchGeneralSettings through DependencyLocator.Current for callers that do not
        /// supply it.
        /// </summary>
        public ElasticsearchProductRepository(IProductIndexerPipeline productIndexerPipeline, IUnitOfWorkFactory unitOfWorkFactory)
            : this(productIndexerPipeline, unitOfWorkFactory, DependencyLocator.Current.GetInstance<SearchGeneralSettings>())
        {
        }

        /// <summary>
        /// The version Guid is handed to CreateElasticsearchProduct for every document. The only
        /// difference from GetAllElasticsearchProducts is the incremental flag.
        /// </summary>
        public IEnumerable<ElasticsearchProduct> GetIncrementalElasticsearchProducts(Guid version)
        {
            return this.GetElasticsearchProducts(version, true);
        }

        public IEnumerable<ElasticsearchProduct> GetAllElasticsearchProducts(Guid version)
        {
            return this.GetElasticsearchProducts(version, false);
        }

        /// <summary>
        /// Yields one bare document per flagged inactive product and live language, with only Id
        /// set. The Id is the Guid's default string followed directly by the language code, with no
        /// separator: a Guid ending in "-0001" with code "en" gives an Id ending in "-0001en".
        /// </summary>
        public IEnumerable<ElasticsearchProduct> GetDeactivatedElasticsearchProducts(Guid version)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

            var now = DateTimeProvider.Current.Now;
            // Distinct stops a language shared by several websites from producing duplicate Ids.
            // ToList runs this query once rather than once per product.
            var activeLanguageCodes = unitOfWork.GetRepository<Website>().GetTableAsNoTracking()
                .Where(o => o.IsActive)
                .SelectMany(o => o.WebsiteLanguages.Where(p => p.IsLive).Select(p => p.Language))
                .Select(o => o.LanguageCode).Distinct().ToList();

            // Only products with IndexStatus 1 count. A product matches if it is not active yet or
            // its DeactivateOn has passed; a null DeactivateOn never satisfies the second test.
            foreach (var productId in unitOfWork.GetRepository<Product>().GetTableAsNoTracking()
                .Where(o => o.IndexStatus == 1)
                .Where(o => o.ActivateOn > now || o.DeactivateOn <= now).Select(o => o.Id))
            {
                foreach (var languageCode in activeLanguageCodes)
                {
                    var elasticsearchProduct = new ElasticsearchProduct();
                    elasticsearchProduct.Id = productId.ToString() + languageCode;
                    yield return elasticsearchProduct;
                }
            }
        }

        private IEnumerable<ElasticsearchProduct> GetElasticsearchProducts(Guid version, bool isIncremental)
        {
            // Taken once, so every document built in this run gets the same timestamp.
            var timestamp = DateTimeProvider.Current.Now;

            var prepareToRetrieveIndexableProductsResult = this.productIndexerPipeline.PrepareToRetrieveIndexableProducts(new PrepareToRetrieveIndexableProductsParameter());
            PipelineHelper.VerifyResults(prepareToRetrieveIndexableProductsResult);
            // The same preparation object goes to GetIndexableProducts and to every
            // CreateElasticsearchProduct call.
            var preparationObject = prepareToRetrieveIndexableProductsResult.RetrieveIndexableProductsPreparation;
            var getIndexableProductsResult = this.productIndexerPipeline.GetIndexableProducts(
                new GetIndexableProductsParameter(isIncremental, preparationObject)
                {
                    BuildVersion = this.buildVersion
                });
            PipelineHelper.VerifyResults(getIndexableProductsResult);

            var indexableProducts = getIndexableProductsResult.IndexableProducts;
            // A null list yields an empty sequence rather than an error.
            if (indexableProducts == null)
            {
                yield break;
            }

            foreach (var indexableProduct in indexableProducts)
            {
                // Null entries are skipped, as are indexable products for which the pipeline
                // creates no document.
                if (indexableProduct == null)
                {
                    continue;
                }

                var createElasticsearchProductsResult = this.productIndexerPipeline.CreateElasticsearchProduct(
                    new CreateElasticsearchProductParameter(indexableProduct, timestamp, version, preparationObject));
                PipelineHelper.VerifyResults(createElasticsearchProductsResult);
                if (createElasticsearchProductsResult.ElasticsearchProduct != null)
                {
                    yield return createElasticsearchProductsResult.ElasticsearchProduct;
                }
            }
        }
    }
}
