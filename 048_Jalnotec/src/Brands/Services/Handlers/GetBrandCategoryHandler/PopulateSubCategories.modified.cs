/*
 * Adds one level of sub-categories to a single brand-category result when
 * parameter.GetSubCategories is set. It runs at 600, after GetBrandCategory (500) has replaced the
 * result with a populated entry. Direct children of the result's category that have products for
 * this brand are ordered by SortOrder, then Name. Each is built through the brand pipeline with
 * the brand loaded from the repository. Category utilities are resolved lazily, so a request
 * without the flag never creates them.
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
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryHandler
{
    [DependencyName("PopulateSubCategories")]
    public sealed class PopulateSubCategories : HandlerBase<GetBrandCategoryParameter, GetBrandCategoryResult>
    {
        /// <summary>
        /// Value is first read inside Execute, after the flag check, so construction is deferred
        /// until a request asks for sub-categories.
        /// </summary>
        private readonly Lazy<ICategoryUtilities> categoryUtilities;
        private readonly IBrandPipeline brandPipeline;

        /// <summary>
        ///     Initializes a new instance of the <see cref="PopulateSubCategories" /> class.
        /// </summary>
        /// <param name="categoryUtilities">The category utilities.</param>
        /// <param name="brandPipeline">The brand pipeline.</param>
        public PopulateSubCategories(Lazy<ICategoryUtilities> categoryUtilities, IBrandPipeline brandPipeline)
        {
            this.categoryUtilities = categoryUtilities;
            this.brandPipeline = brandPipeline;
        }

        /// <inheritdoc />
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        /// <inheritdoc />
        public override GetBrandCategoryResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryParameter parameter, GetBrandCategoryResult result)
        {
            if (!parameter.GetSubCategories)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A category with no entry in the dictionary has no children; the result passes on
            // unchanged.
            if (this.categoryUtilities.Value.GetParentIdToSubCategoryDictionary().TryGetValue(result.CategoryId, out List<ICategory> categoryList))
            {
                // Each child is checked with BrandCategoryHasProducts, with null as the third
                // argument. Ties in SortOrder are broken by Name.
                List<ICategory> list = categoryList.Where(o => this.categoryUtilities.Value.BrandCategoryHasProducts(o.Id, result.BrandId, (Guid?)null)).OrderBy(o => o.SortOrder).ThenBy(o => o.Name).ToList();
                // The brand is loaded once for all children, from the BrandId carried on the
                // result.
                Brand brand1 = unitOfWork.GetRepository<Brand>().Get(result.BrandId);
                foreach (ICategory category in list)
                {
                    CreateGetBrandCategoryResultResult brandCategoryResult = this.brandPipeline.CreateGetBrandCategoryResult(new CreateGetBrandCategoryResultParameter()
                    {
                        Brand = brand1,
                        Category = category,
                        GetHtmlContent = parameter.GetHtmlContent,
                        GetCustomProperties = parameter.GetCustomProperties
                    });
                    // Children appended before the failure stay in SubCategories, and NextHandler
                    // is not called.
                    if (brandCategoryResult.ResultCode != ResultCode.Success)
                    {
                        return this.CreateErrorServiceResult<GetBrandCategoryResult>(result, brandCategoryResult.SubCode, brandCategoryResult.Message);
                    }

                    result.SubCategories.Add(brandCategoryResult.GetBrandCategoryResult);
                }
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
