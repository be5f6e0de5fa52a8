/*
 * Attaches a sub-category tree to each top-level result produced by CreateGetBrandCategoryResults
 * (1100). It walks a parent-id-to-children dictionary recursively down to parameter.MaximumDepth.
 * Only children whose id is in BrandCategoryIds are kept, and each is built by the brand pipeline
 * with the shared Brand and no image. GetTopSellers (1300) then reads the SubCategories lists
 * filled here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Pipelines;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    [DependencyName("GetSubCategories")]
    public sealed class GetSubCategories : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        private readonly ICategoryUtilities categoryUtilities;
        private readonly IBrandPipeline brandPipeline;

        public GetSubCategories(ICategoryUtilities categoryUtilities, IBrandPipeline brandPipeline) : base()
        {
            this.categoryUtilities = categoryUtilities;
            this.brandPipeline = brandPipeline;
        }

        public override int Order
        {
            get
            {
                return 1200;
            }
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // Maps a parent category id to its direct children; when it is null, no trees are
            // built.
            Dictionary<Guid, List<ICategory>> all = this.categoryUtilities.GetParentIdToSubCategoryDictionary();
            if (all == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            foreach (GetBrandCategoryResult brandCategoryResult in result.GetBrandCategoryResults)
            {
                // Top-level results count as depth 1.
                this.BuildSubCategories(brandCategoryResult, parameter, result, all, 1);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Depth is raised before the check, so children sit at depth 2. With MaximumDepth 1
        /// nothing is added, with 2 only direct children, and with 3 grandchildren as well.
        /// Recursion also ends at a category with no entry in the dictionary.
        /// </summary>
        internal void BuildSubCategories(GetBrandCategoryResult getBrandCategoryResult, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result, Dictionary<Guid, List<ICategory>> allCategoryDictionary, int currentDepth)
        {
            ++currentDepth;
            if (currentDepth > parameter.MaximumDepth)
            {
                return;
            }

            if (!allCategoryDictionary.TryGetValue(getBrandCategoryResult.CategoryId, out List<ICategory> categoryList))
            {
                return;
            }

            // The filter uses BrandCategoryIds from FindBrandCategoriesWithSearch, so a child the
            // brand is not allowed to show is skipped along with its whole subtree.
            foreach (ICategory subCategory in categoryList.Where(o => result.BrandCategoryIds.Contains(o.Id)).ToList())
            {
                CreateGetBrandCategoryResultResult brandCategoryResult = this.brandPipeline.CreateGetBrandCategoryResult(new CreateGetBrandCategoryResultParameter()
                {
                    Brand = result.Brand,
                    Category = subCategory,
                    GetHtmlContent = parameter.GetHtmlContent,
                    GetCustomProperties = parameter.GetCustomProperties,
                    Language = parameter.Language
                });
                if (brandCategoryResult.ResultCode != ResultCode.Success)
                {
                    this.CreateErrorServiceResult<GetBrandCategoryCollectionResult>(result, brandCategoryResult.SubCode, brandCategoryResult.Message);
                    break;
                }

                // Each child is attached before its own subtree is built, so the tree fills
                // depth-first in dictionary order.
                getBrandCategoryResult.SubCategories.Add(brandCategoryResult.GetBrandCategoryResult);
                this.BuildSubCategories(brandCategoryResult.GetBrandCategoryResult, parameter, result, allCategoryDictionary, currentDepth);
            }
        }
    }
}
