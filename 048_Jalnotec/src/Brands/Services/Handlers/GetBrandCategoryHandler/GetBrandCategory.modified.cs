/*
 * Answers a single brand-category request by running the brand service's collection lookup with a
 * CategoryId. It then adopts the single entry it returns as this pipeline's result. Because a
 * CategoryId is set, FindBrandCategoriesWithSearch checks that it is allowed for the brand and
 * skips paging. Sort, MaximumDepth and Language are not set on the collection parameter.
 */
using System;
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryHandler
{
    [DependencyName("GetBrandCategory")]
    public sealed class GetBrandCategory : HandlerBase<GetBrandCategoryParameter, GetBrandCategoryResult>
    {
        private readonly IBrandService brandService;

        /// <summary>
        ///     Initializes a new instance of the <see cref="GetBrandCategory" /> class.
        /// </summary>
        /// <param name="brandService">The brand service.</param>
        public GetBrandCategory(IBrandService brandService)
        {
            this.brandService = brandService;
        }

        /// <inheritdoc />
        public override int Order
        {
            get
            {
                return 500;
            }
        }

        /// <inheritdoc />
        public override GetBrandCategoryResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryParameter parameter, GetBrandCategoryResult result)
        {
            GetBrandCategoryCollectionResult collectionResult = this.brandService.GetBrandCategoryCollection(new GetBrandCategoryCollectionParameter()
            {
                BrandId = parameter.BrandId,
                CategoryId = (Guid?)parameter.CategoryId,
                GetHtmlContent = parameter.GetHtmlContent,
                GetCustomProperties = parameter.GetCustomProperties
            });
            // Errors from the collection lookup, such as an unknown brand or a category not
            // allowed for it, are passed on with their sub-code and message.
            if (collectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetBrandCategoryResult>(result, collectionResult.SubCode, collectionResult.Message);
            }

            // With a CategoryId the collection holds at most one entry. Zero happens, for example,
            // when the id has no Category row, and it is reported as NotPresent.
            if (collectionResult.GetBrandCategoryResults.Count != 1)
            {
                return this.CreateErrorServiceResult<GetBrandCategoryResult>(result, SubCode.NotPresent, (string)null);
            }

            // The result object passed in is replaced, so later handlers such as
            // PopulateSubCategories (600) work on the collection's entry.
            result = collectionResult.GetBrandCategoryResults.First();
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
