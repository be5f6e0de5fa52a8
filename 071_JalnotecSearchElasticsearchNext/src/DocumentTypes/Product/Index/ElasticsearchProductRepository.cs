/*
 * Builds the product documents that the Elasticsearch indexer sends, either as a full or
 * incremental set or as id-only entries for deactivated products. For full and incremental sets,
 * GetElasticsearchProducts runs the preparation pipeline once and then the
 * search-indexable-products pipeline. It then runs the CreateElasticsearchProduct pipeline once
 * per product, passing the same preparation object, timestamp and version each time. Every
 * pipeline result is passed through PipelineHelper.VerifyResults before its output is used. All
 * three public methods return lazily evaluated sequences, so no query or pipeline runs until the
 * caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Common.Providers;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index
{
    public sealed class ElasticsearchProductRepository : IElasticsearchProductRepository
    {
        private readonly IProductIndexerPipeline productIndexerPipeline;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly ISearchProductIndexerPipeline searchProductIndexerPipeline;

        public ElasticsearchProductRepository(
            ISearchProductIndexerPipeline searchProductIndexerPipeline,
            IProductIndexerPipeline productIndexerPipeline,
            IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.productIndexerPipeline = productIndexerPipeline;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.searchProductIndexerPipeline = searchProductIndexerPipeline;
        }

        public IEnumerable<ElasticsearchProduct> GetIncrementalElasticsearchProducts(Guid version)
        {
            // The incremental flag goes to GetSearchIndexableProductsParameter, which chooses the
            // product subset; both paths otherwise share the same document creation.
            return GetElasticsearchProducts(version, true);
        }

        public IEnumerable<ElasticsearchProduct> GetAllElasticsearchProducts(Guid version)
        {
            return GetElasticsearchProducts(version, false);
        }

        public IEnumerable<ElasticsearchProduct> GetDeactivatedElasticsearchProducts(Guid version)
        {
            var unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            var now = DateTimeProvider.Current.Now;
            // Collects each distinct language code that is live on at least one active website; it
            // is materialized once so the outer product query is not repeated per language.
            var activeLanguageCodes = unitOfWork.GetRepository<Website>().GetTableAsNoTracking().Where(o => o.IsActive).SelectMany(o => o.WebsiteLanguages.Where(p => p.IsLive).Select(p => p.Language)).Select(o => o.LanguageCode).Distinct().ToList();

            // Selects flagged products (IndexStatus 1) that are either not yet active or already
            // past their deactivation time, relative to one captured now.
            foreach (var productId in unitOfWork.GetRepository<Jalnotec.Data.Entities.Product>().GetTableAsNoTracking().Where(o => o.IndexStatus == 1).Where(o => o.ActivateOn > now || o.DeactivateOn <= now).Select(o => o.Id))
            {
                foreach (var languageCode in activeLanguageCodes)
                {
                    // Only the id is set, built as product id followed by language code, so a
                    // product with two live languages yields two entries.
                    yield return new ElasticsearchProduct { Id = productId + languageCode };
                }
            }
        }

        private IEnumerable<ElasticsearchProduct> GetElasticsearchProducts(Guid version, bool isIncremental)
        {
            // Captured once so every document created in this run gets the same timestamp.
            var now = DateTimeProvider.Current.Now;

            // Create preparation object

            var prepareToRetrieveIndexableProductsParameter = new PrepareToRetrieveIndexableProductsParameter();

            var prepareToRetrieveIndexableProductsResult = productIndexerPipeline.PrepareToRetrieveIndexableProducts(prepareToRetrieveIndexableProductsParameter);

            PipelineHelper.VerifyResults(prepareToRetrieveIndexableProductsResult);

            // The preparation object is opaque here and is handed unchanged to every
            // CreateElasticsearchProduct call below.
            var preparationObject = prepareToRetrieveIndexableProductsResult.RetrieveIndexableProductsPreparation;

            // Retrieve searchable products

            var getSearchIndexableProductsParameter = new GetSearchIndexableProductsParameter(isIncremental)
                {
                    BuildVersion = BuildVersion.Version2
                };

            var getSearchIndexableProductsResult = searchProductIndexerPipeline.GetSearchIndexableProducts(getSearchIndexableProductsParameter);

            PipelineHelper.VerifyResults(getSearchIndexableProductsResult);

            var searchIndexableProducts = getSearchIndexableProductsResult.IndexableProducts;

            // A null product list yields an empty sequence rather than failing.
            if (searchIndexableProducts == null)
            {
                yield break;
            }

            foreach (var searchProduct in searchIndexableProducts)
            {
                var createElasticsearchProductParameter = new CreateElasticsearchProductParameter(
                    searchProduct,
                    now,
                    version,
                    preparationObject);

                var createElasticsearchProductResult = this.productIndexerPipeline.CreateElasticsearchProduct(createElasticsearchProductParameter);

                // A failed result stops enumeration here, so documents already yielded remain with
                // the caller.
                PipelineHelper.VerifyResults(createElasticsearchProductResult);

                yield return createElasticsearchProductResult.ElasticsearchProduct;
            }
        }
    }
}
