// ReSharper disable once CheckNamespace
namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Pipelines;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Runs at order 1200 and, for each top-level brand category result, recursively attaches child
    /// categories that belong to the brand, down to MaximumDepth. Each child is built through the
    /// brand pipeline.
    /// </summary>
    [DependencyName("GetSubCategories")]
    public sealed class GetSubCategories : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        private readonly ICategoryUtilities categoryUtilities;
        private readonly IBrandPipeline brandPipeline;

        public override int Order => 1200;

        public GetSubCategories(ICategoryUtilities categoryUtilities, IBrandPipeline brandPipeline)
        {
            this.categoryUtilities = categoryUtilities;
            this.brandPipeline = brandPipeline;
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // A null parent-to-children map skips this step and leaves the results unchanged.
            var categoryDictionary = this.categoryUtilities.GetParentIdToSubCategoryDictionary();
            if (categoryDictionary == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Top-level results count as depth 1.
            foreach (var categoryResult in result.GetBrandCategoryResults)
            {
                this.BuildSubCategories(categoryResult, parameter, result, categoryDictionary, 1);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Depth rises on entry, so a top-level call works at depth 2: with MaximumDepth 2 its
        /// children are added, but their recursive calls reach 3 and return, so grandchildren are
        /// not added; MaximumDepth 1 adds no subcategories at all.
        /// </summary>
        internal void BuildSubCategories(GetBrandCategoryResult getBrandCategoryResult, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result, Dictionary<Guid, List<ICategory>> allCategoryDictionary, int currentDepth)
        {
            currentDepth++;

            if (currentDepth > parameter.MaximumDepth)
            {
                return;
            }

            // A category with no entry in the map is a leaf, so recursion ends here.
            if (!allCategoryDictionary.TryGetValue(getBrandCategoryResult.CategoryId, out var subCategories))
            {
                return;
            }

            // Get only those that link to the brand, and break the reference between the two lists.
            foreach (var category in subCategories.Where(o => result.BrandCategoryIds.Contains(o.Id)).ToList())
            {
                var createCategoryBrandResultResult = this.brandPipeline.CreateGetBrandCategoryResult(
                    new CreateGetBrandCategoryResultParameter
                    {
                        Brand = result.Brand,
                        Category = category,
                        GetHtmlContent = parameter.GetHtmlContent,
                        GetCustomProperties = parameter.GetCustomProperties,
                        Language = parameter.Language
                    });

                // On failure the error is written onto the shared result and only this branch
                // returns; Execute's loop still goes on to the other top-level categories and the
                // next handler.
                if (createCategoryBrandResultResult.ResultCode != ResultCode.Success)
                {
                    this.CreateErrorServiceResult(result, createCategoryBrandResultResult.SubCode, createCategoryBrandResultResult.Message);
                    return;
                }

                // The child is attached before recursing, so its own subcategories fill the object
                // already in the tree.
                getBrandCategoryResult.SubCategories.Add(createCategoryBrandResultResult.GetBrandCategoryResult);

                this.BuildSubCategories(createCategoryBrandResultResult.GetBrandCategoryResult, parameter, result, allCategoryDictionary, currentDepth);
            }
        }
    }
}
