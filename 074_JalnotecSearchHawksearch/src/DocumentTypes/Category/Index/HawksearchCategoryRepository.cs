/*
 * Produces one Hawksearch category document for each indexable category in each live language of
 * that category's active website. It loads the active websites with their languages and asks the
 * shared category pipeline for indexable categories of those websites as of the current time. It
 * then keeps only active categories and maps each category and language pair through the
 * Hawksearch category pipeline. Documents are yielded lazily, so no database work starts until the
 * sequence is enumerated, and each new enumeration repeats all of it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Generics;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index
{
    public sealed class HawksearchCategoryRepository : IHawksearchCategoryRepository
    {
        private readonly IHawksearchCategoryIndexerPipeline hawksearchCategoryIndexerPipeline;
        private readonly ISearchCategoryIndexerPipeline searchCategoryIndexerPipeline;
        private readonly ICategoryUtilities categoryUtilities;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public HawksearchCategoryRepository(
            IHawksearchCategoryIndexerPipeline hawksearchCategoryIndexerPipeline,
            ISearchCategoryIndexerPipeline searchCategoryIndexerPipeline,
            IUnitOfWorkFactory unitOfWorkFactory,
            ICategoryUtilities categoryUtilities)
        {
            this.hawksearchCategoryIndexerPipeline = hawksearchCategoryIndexerPipeline;
            this.searchCategoryIndexerPipeline = searchCategoryIndexerPipeline;
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.categoryUtilities = categoryUtilities;
        }

        /// <summary>
        /// The version Guid is passed unchanged into every creation parameter, and the pipe copies
        /// it into each document.
        /// </summary>
        public IEnumerable<HawksearchCategory> GetSearchCategories(Guid version)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            var dateTimeUtcNow = DateTimeProvider.Current.Now;
            // Keyed by website id so each category can find its website. Languages are loaded
            // eagerly because they are read per category after this query has run.
            var activeWebsites = unitOfWork.GetRepository<Website>().GetTableAsNoTracking().Where(o => o.IsActive)
                .Include(o => o.WebsiteLanguages)
                .ThenInclude(wl => wl.Language)
                .ToDictionary(o => o.Id, o => o);

            // Fetched once and reused for every category's content lookup.
            var defaultPersona =
                unitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedDefault();

            // Only ids of active websites are sent, together with the current time from the
            // provider.
            var categoryResults =
                this.searchCategoryIndexerPipeline.GetIndexableCategories(
                    new GetIndexableCategoriesParameter(activeWebsites.Keys.ToList(), dateTimeUtcNow));
            PipelineHelper.VerifyResults(categoryResults);

            var queriedCategories = categoryResults.IndexableCategories;

            foreach (var category in queriedCategories)
            {
                // IsCategoryActive is evaluated first. A category is skipped when it is inactive
                // or when its website is not in the active set, even if the pipeline returned it.
                if (this.categoryUtilities.IsCategoryActive(category.WebsiteId, category.Id) &&
                    activeWebsites.TryGetValue(category.WebsiteId, out var website))
                {
                    // Only live languages produce documents: a website with three languages, two
                    // of them live, yields two documents for each category.
                    var websiteLanguages = website.WebsiteLanguages.Where(wl => wl.IsLive).Select(wl => wl.Language);
                    foreach (var websiteLanguage in websiteLanguages)
                    {
                        var result = this.hawksearchCategoryIndexerPipeline.CreateSearchCategory(
                            new CreateSearchCategoryParameter(
                                website,
                                websiteLanguage,
                                defaultPersona,
                                Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType.Default,
                                category,
                                version));
                        // Each language's result is checked before its document is yielded.
                        PipelineHelper.VerifyResults(result);
                        yield return result.HawksearchCategory;
                    }
                }
            }
        }
    }
}
