/*
 * When sub-categories are asked for, adds one result per child category that has products for the
 * brand to result.SubCategories, sorted by SortOrder and then Name. Children come from the
 * parent-id dictionary in the category utilities, and each is turned into a result through the
 * brand pipeline; the first failure ends the chain. CategoryId and BrandId are read from the
 * result, so an earlier handler such as GetBrandCategory must have filled it.
 */
using System.Linq;

using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Pipelines;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryHandler
{
    [DependencyName(nameof(PopulateSubCategories))]
    public sealed class PopulateSubCategories : HandlerBase<GetBrandCategoryParameter, GetBrandCategoryResult>
    {
        /// <summary>
        /// Lazy defers creating the category utilities until Value is first read, which happens
        /// only when GetSubCategories is true.
        /// </summary>
        private readonly System.Lazy<ICategoryUtilities> categoryUtilities;
        private readonly IBrandPipeline brandPipeline;

        public PopulateSubCategories(System.Lazy<ICategoryUtilities> categoryUtilities, IBrandPipeline brandPipeline)
        {
            this.categoryUtilities = categoryUtilities;
            this.brandPipeline = brandPipeline;
        }

        public override int Order => 600;

        public override GetBrandCategoryResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryParameter parameter, GetBrandCategoryResult result)
        {
            if (!parameter.GetSubCategories)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A category missing from the dictionary gets no sub-categories, and the chain
            // continues with SubCategories left as it was.
            if (this.categoryUtilities.Value.GetParentIdToSubCategoryDictionary().TryGetValue(result.CategoryId, out var subCategories))
            {
                // The query is deferred, so the product check for each child runs as the foreach
                // below enumerates it.
                var categories =
                    from o in subCategories
                    where this.categoryUtilities.Value.BrandCategoryHasProducts(o.Id, result.BrandId)
                    orderby o.SortOrder, o.Name
                    select o;

                var brand = unitOfWork.GetRepository<Brand>().Get(result.BrandId);
                foreach (var createGetBrandCategoryResultResult in categories.Select(category => this.brandPipeline.CreateGetBrandCategoryResult(
                             new CreateGetBrandCategoryResultParameter
                             {
                                 Brand = brand,
                                 Category = category,
                                 GetHtmlContent = parameter.GetHtmlContent,
                                 GetCustomProperties = parameter.GetCustomProperties
                             })))
                {
                    // Sub-categories added before a failure stay on the result, but NextHandler is
                    // not called.
                    if (createGetBrandCategoryResultResult.ResultCode != ResultCode.Success)
                    {
                        return this.CreateErrorServiceResult<GetBrandCategoryResult>(result, createGetBrandCategoryResultResult.SubCode, createGetBrandCategoryResultResult.Message);
                    }

                    result.SubCategories.Add(createGetBrandCategoryResultResult.GetBrandCategoryResult);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
