/*
 * Builds the Elasticsearch category documents for every active website. It loads the active
 * websites with their languages and the default persona, then asks the search pipeline for the
 * indexable categories. Categories with a currently active product are marked, and so are their
 * ancestors. Each marked category that the category utilities report as active becomes one
 * document per live language of its website, built by the category indexer pipeline. The method is
 * an iterator, so no data is read until the caller starts enumerating.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Jalnotec.Common.Extensions;
	using Jalnotec.Common.Helpers;
	using Jalnotec.Common.Providers;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
	using Jalnotec.Core.Plugins.EntityUtilities;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;
	using Jalnotec.Data.Repositories.Interfaces;
	using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines;
	using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index.Pipelines.Parameters;
	using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines;
	using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters;

	public sealed class ElasticsearchCategoryRepository : IElasticsearchCategoryRepository
	{
		#region Constructor

		private readonly ICategoryIndexerPipeline categoryIndexerPipeline;
		private readonly ISearchCategoryIndexerPipeline searchCategoryIndexerPipeline;
		private readonly ICategoryUtilities categoryUtilities;
		private readonly IUnitOfWorkFactory unitOfWorkFactory;

		public ElasticsearchCategoryRepository(
			ICategoryIndexerPipeline categoryIndexerPipeline,
			ISearchCategoryIndexerPipeline searchCategoryIndexerPipeline,
			IUnitOfWorkFactory unitOfWorkFactory,
			ICategoryUtilities categoryUtilities)
		{
			this.categoryIndexerPipeline = categoryIndexerPipeline;
			this.searchCategoryIndexerPipeline = searchCategoryIndexerPipeline;
			this.unitOfWorkFactory = unitOfWorkFactory;
			this.categoryUtilities = categoryUtilities;
		}

		#endregion

		#region IElasticsearchCategoryRepository Members

		public IEnumerable<ElasticsearchCategory> GetElasticsearchCategories(Guid version)
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
			var now = DateTimeProvider.Current.Now;

			// Keyed by website id, so categories can be matched to their website later. The ids
			// are also the website list handed to the indexable-category pipeline.
			var websites = unitOfWork.GetRepository<Website>().GetTableAsNoTracking().Where(o => o.IsActive)
				.Include(o => o.WebsiteLanguages).ThenInclude(o => o.Language)
				.ToDictionary(o => o.Id, o => o);

			var personaDto = unitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedDefault();

			var indexableCategoryParameters = new GetIndexableCategoriesParameter(websites.Keys.ToList(), now);
			var indexableCategoryResponse = this.searchCategoryIndexerPipeline.GetIndexableCategories(indexableCategoryParameters);
			// Checked before the results are used, so a failed pipeline run stops enumeration
			// before any document is yielded.
			PipelineHelper.VerifyResults(indexableCategoryResponse);
			var indexableCategories = indexableCategoryResponse.IndexableCategories;

			// A product counts as active when ActivateOn is strictly before the current time and
			// DeactivateOn is null or after it.
			var structure = indexableCategories.Select(o => new { Category = o, HasProducts = o.Products.Any(p => p.ActivateOn < DateTimeProvider.Current.Now && (p.DeactivateOn == null || p.DeactivateOn > DateTimeProvider.Current.Now)) }).ToArray();
			// Child-to-parent map used by AddToHasProducts to walk up the tree. ParentId is null
			// for a root category.
			var categoryParent = structure.ToDictionary(o => o.Category.Id, o => o.Category.ParentId);
			var hasProducts = new HashSet<Guid>();
			// Runs eagerly, before the loop below, so hasProducts is complete before any category
			// is tested.
			structure.Where(o => o.HasProducts).Each(o => AddToHasProducts(o.Category.Id));

			foreach (var category in structure)
			{
				// A category is skipped unless it or one of its descendants has an active product.
				if (!hasProducts.Contains(category.Category.Id))
				{
					continue;
				}

				var subCategory = category.Category;
				if (this.categoryUtilities.IsCategoryActive(subCategory.WebsiteId, subCategory.Id))
				{
					// The category's website may be missing from the dictionary because only
					// active websites were loaded. Such categories produce no document.
					if (!websites.TryGetValue(subCategory.WebsiteId, out var website))
					{
						continue;
					}

					// Only live website languages get a document, so a website with no live
					// language yields nothing for its categories.
					foreach (var language in website.WebsiteLanguages.Where(wl => wl.IsLive).Select(wl => wl.Language))
					{
						var createElasticsearchCategoryResult = this.categoryIndexerPipeline.CreateElasticsearchCategory(
							new CreateElasticsearchCategoryParameter(website, language, personaDto, default(DeviceType), subCategory, version));
						PipelineHelper.VerifyResults(createElasticsearchCategoryResult);

						yield return createElasticsearchCategoryResult.ElasticsearchCategory;
					}
				}
			}

			// Marks a category and then each ancestor in turn. For example, if C has parent B and
			// B has parent A, marking C also marks B and A. The walk stops early at a category
			// that is already marked, or at a parent id that is absent from the map.
			void AddToHasProducts(Guid categoryId)
			{
				if (hasProducts.Contains(categoryId))
				{
					return;
				}

				hasProducts.Add(categoryId);
				categoryParent.TryGetValue(categoryId, out Guid? parentId);
				if (parentId.HasValue)
				{
					AddToHasProducts(parentId.Value);
				}
			}
		}

		#endregion
	}
}
