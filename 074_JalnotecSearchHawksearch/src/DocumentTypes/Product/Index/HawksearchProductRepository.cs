/*
 * Produces the product documents fed to the search index. Full and incremental reads share one
 * private path. The shared indexer pipeline picks the indexable products. The Hawksearch pipeline
 * then turns each one into a HawksearchProduct stamped with one timestamp and the caller's
 * version. A third method reads products pending indexing that are outside their activation
 * window, and yields one id-only document per live language. Every method is an iterator, so no
 * query or pipeline call happens until the caller enumerates the result, and each enumeration
 * repeats the work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index
{
    public sealed class HawksearchProductRepository : IHawksearchProductRepository
    {
        private readonly ISearchProductIndexerPipeline searchProductIndexerPipeline;
        private readonly IHawksearchProductIndexerPipeline hawksearchProductIndexerPipeline;
        private readonly BuildVersion buildVersion;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public HawksearchProductRepository(
            ISearchProductIndexerPipeline searchProductIndexerPipeline,
            IHawksearchProductIndexerPipeline hawksearchProductIndexerPipeline,
            IUnitOfWorkFactory unitOfWorkFactory,
            SearchGeneralSettings searchGeneralSettings)
        {
            this.searchProductIndexerPipeline = searchProductIndexerPipeline;
            this.hawksearchProductIndexerPipeline = hawksearchProductIndexerPipeline;
            this.unitOfWorkFactory = unitOfWorkFactory;
            // Only BuildVersion is kept from the settings, and it is read once at construction.
            this.buildVersion = searchGeneralSettings.BuildVersion;
        }

        public IEnumerable<HawksearchProduct> GetIncrementalHawksearchProducts(Guid version)
        {
            return this.GetHawksearchProducts(version, true);
        }

        public IEnumerable<HawksearchProduct> GetAllHawksearchProducts(Guid version)
        {
            return this.GetHawksearchProducts(version, false);
        }

        public IEnumerable<HawksearchProduct> GetDeactivatedHawksearchProducts(Guid version)
        {
            IUnitOfWork unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            DateTimeOffset dateTime = DateTimeProvider.Current.Now;
            // Distinct language codes live on any active website; a language live on two websites
            // counts once.
            List<string> activeLanguageCodes = unitOfWork.GetRepository<Website>().GetTableAsNoTracking().Where(o => o.IsActive).SelectMany(o => o.WebsiteLanguages.Where(p => p.IsLive).Select(p => p.Language)).Select(o => o.LanguageCode).Distinct().ToList();
            // Selects products still flagged as pending (IndexStatus 1) whose ActivateOn is later
            // than now or whose DeactivateOn has passed.
            foreach (Guid id in unitOfWork.GetRepository<Jalnotec.Data.Entities.Product>().GetTableAsNoTracking().Where(o => o.IndexStatus == 1).Where(o => o.ActivateOn > dateTime || o.DeactivateOn <= dateTime).Select(o => o.Id))
            {
                foreach (var c in activeLanguageCodes)
                {
                    // Each id is the product GUID followed by the language code, so a product with
                    // codes en and fr yields two documents whose ids end in en and fr; no other
                    // field is filled.
                    yield return new HawksearchProduct
                    {
                        Id = new List<string> { id.ToString() + c }
                    };
                }
            }
        }

        private IEnumerable<HawksearchProduct> GetHawksearchProducts(Guid version, bool isIncremental)
        {
            // Read once per enumeration, so every product in one run gets the same timestamp.
            var now = DateTimeProvider.Current.Now;
            var result = this.searchProductIndexerPipeline.GetSearchIndexableProducts(new GetSearchIndexableProductsParameter(isIncremental) { BuildVersion = this.buildVersion });
            PipelineHelper.VerifyResults(result);
            var products = result.IndexableProducts;
            foreach (var product in products)
            {
                var hawksearchResult = this.hawksearchProductIndexerPipeline.CreateSearchProduct(new CreateHawksearchProductParameter(product, now, version));
                PipelineHelper.VerifyResults(hawksearchResult);
                yield return hawksearchResult.SearchProduct;
            }
        }
    }
}
