/*
 * Fetches one brand category by running the brand category collection service for a single brand
 * and category id, then swaps this chain's result for the collection's sole entry. Service errors
 * are passed through with their sub-code and message, and any count other than exactly one is
 * reported as NotFound.
 */
using System.Linq;

using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryHandler
{
    [DependencyName(nameof(GetBrandCategory))]
    public sealed class GetBrandCategory : HandlerBase<GetBrandCategoryParameter, GetBrandCategoryResult>
    {
        private readonly IBrandService brandService;

        public GetBrandCategory(IBrandService brandService)
        {
            this.brandService = brandService;
        }

        public override int Order => 500;

        public override GetBrandCategoryResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryParameter parameter, GetBrandCategoryResult result)
        {
            var getBrandCategoryCollectionResult = this.brandService.GetBrandCategoryCollection(
                new GetBrandCategoryCollectionParameter
                {
                    BrandId = parameter.BrandId,
                    CategoryId = parameter.CategoryId,
                    GetHtmlContent = parameter.GetHtmlContent,
                    GetCustomProperties = parameter.GetCustomProperties
                });
            if (getBrandCategoryCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetBrandCategoryResult>(result, getBrandCategoryCollectionResult.SubCode, getBrandCategoryCollectionResult.Message);
            }

            // Zero entries and several entries both fail here; for example, a count of 2 gives
            // NotFound rather than picking the first.
            if (getBrandCategoryCollectionResult.GetBrandCategoryResults.Count != 1)
            {
                return this.CreateErrorServiceResult<GetBrandCategoryResult>(result, SubCode.NotFound);
            }

            // Reassigning result means the handlers after this one work on the collection's entry,
            // and whatever the incoming result held is dropped.
            result = getBrandCategoryCollectionResult.GetBrandCategoryResults.First();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
