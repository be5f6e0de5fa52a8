/*
 * Produces the Google Retail Search documents the indexer sends, and the ids of products that must
 * come out of the index. Indexable products come from the shared search indexer pipeline. Each one
 * goes through the Google product pipeline, which yields a main document plus its variants.
 * Deactivated entries are built straight from the database, one per product and live language. All
 * three public methods are lazy iterators. They do no work, and read no clock or database, until
 * first enumerated.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Data.Entities;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Common.Providers;

    public class GoogleCloudRetailSearchProductRepository : IGoogleCloudRetailSearchProductRepository
    {
        private readonly ISearchProductIndexerPipeline searchProductIndexerPipeline;
        /// <summary>
        /// Turns each shared indexable product into a Google document and its variants.
        /// </summary>
        private readonly IProductIndexPipeline googleRetailSearchProductIndexerPipeline;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly BuildVersion buildVersion;


        public GoogleCloudRetailSearchProductRepository(
            ISearchProductIndexerPipeline searchProductIndexerPipeline,
            IProductIndexPipeline googleRetailSearchProductIndexerPipeline,
            IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.searchProductIndexerPipeline = searchProductIndexerPipeline;
            this.googleRetailSearchProductIndexerPipeline = googleRetailSearchProductIndexerPipeline;
            this.unitOfWorkFactory = unitOfWorkFactory;
            // Every indexable-product request from this repository asks for BuildVersion.Version1.
            this.buildVersion = BuildVersion.Version1;
        }

        /// <summary>
        /// Gets the products that have been either inserted or updated since the last index.
        /// </summary>
        /// <returns>The products to be added to or updated in the index.</returns>
        public IEnumerable<GoogleCloudRetailSearchProduct> GetIncrementalGoogleRetailSearchProducts(Guid version) =>
            this.GetGoogleRetailSearchProducts(version, true);

        /// <summary>
        /// Gets the products to index for the given language, incrementally if requested.
        /// </summary>
        /// <returns>The products to be added to or updated in the index.</returns>
        public IEnumerable<GoogleCloudRetailSearchProduct> GetAllGoogleRetailSearchProducts(Guid version, bool isIncremental, string language) => this.GetGoogleRetailSearchProducts(version, isIncremental, language);

        /// <summary>
        /// Gets the indexed products that are no longer active by their activate/deactivate dates.
        /// </summary>
        /// <returns>One entry per product and live language of an active website.</returns>
        public IEnumerable<GoogleCloudRetailSearchProduct> GetDeactivatedGoogleRetailSearchProducts(Guid version)
        {
            // In an iterator this body first runs on enumeration, so now is the time of the first
            // MoveNext, not of the call.
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            var now = DateTimeProvider.Current.Now;

            // Distinct language codes of live languages on active websites; Distinct keeps a
            // language shared by two websites from doubling the output.
            var activeLanguageCodes = unitOfWork.GetRepository<Website>()
                .GetTableAsNoTracking()
                .Where(o => o.IsActive)
                .SelectMany(o => o.WebsiteLanguages.Where(p => p.IsLive).Select(p => p.Language))
                .Select(o => o.LanguageCode)
                .Distinct()
                .ToList();

            // Selects products already in the index (Inserted) that are not yet active or are
            // already deactivated as of now.
            var productIds = unitOfWork.GetRepository<Product>().GetTableAsNoTracking()
                .Where(o => o.IndexStatus == IndexStatus.Inserted)
                .Where(o => o.ActivateOn > now || o.DeactivateOn <= now)
                .Select(o => o.Id);

            // Yields every product id paired with every language. For example, 2 products and 3
            // languages give 6 entries. Each Id is the product id followed directly by the
            // language code, such as "{productId}en-us". If there are no live languages, nothing
            // is yielded.
            foreach (var productId in productIds)
            {
                foreach (var languageCode in activeLanguageCodes)
                {
                    yield return new GoogleCloudRetailSearchProduct
                    {
                        Id = $"{productId}{languageCode}"
                    };
                }
            }
        }

        /// <summary>
        /// Feeds the shared pipeline's indexable products, one at a time, through the Google
        /// product pipeline. For each product it yields the main document first and then its
        /// variants.
        /// </summary>
        private IEnumerable<GoogleCloudRetailSearchProduct> GetGoogleRetailSearchProducts(Guid version, bool isIncremental, string language = null)
        {
            var now = DateTimeProvider.Current.Now;
            // Exactly one language is requested; a null language falls back to "en-us".
            var getIndexableProductsResult = this.searchProductIndexerPipeline.GetSearchIndexableProducts(new GetSearchIndexableProductsParameter(isIncremental)
            {
                BuildVersion = this.buildVersion,
                LanguageCodes = new List<string>() { language ?? "en-us" }
            });
            // Result checks run before the product list and each created product are used.
            PipelineHelper.VerifyResults(getIndexableProductsResult);

            var indexableProducts = getIndexableProductsResult.IndexableProducts;
            foreach (var indexableProduct in indexableProducts)
            {
                var createGoogleRetailSearchProductResult = this.googleRetailSearchProductIndexerPipeline.CreateSearchProduct(
                    new Pipelines.Parameters.CreateGoogleCloudRetailSearchProductParameter(indexableProduct, now, version));
                PipelineHelper.VerifyResults(createGoogleRetailSearchProductResult);

                // A product the pipeline declines yields nothing, and its variants are skipped
                // with it.
                if (createGoogleRetailSearchProductResult.SearchProduct is null)
                {
                    continue;
                }

                yield return createGoogleRetailSearchProductResult.SearchProduct;
                foreach (var variant in createGoogleRetailSearchProductResult.Variants)
                {
                    yield return variant;
                }
            }
        }
    }
}
