/*
 * Builds one brand-category result per loaded category by calling the brand pipeline, pairing each
 * category with its image row when there is one. It reads Brand, Categories and
 * BrandCategoryImages from the shared result. Those are filled by handlers with lower Order
 * values: GetBrand (500), ExecuteBrandCategoryQuery (900) and ExecuteBrandCategoryImagesQuery
 * (1000). The first failing pipeline call turns the result into an error and ends the chain.
 */
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Pipelines;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    using System;

    [DependencyName("CreateGetBrandCategoryResults")]
    public sealed class CreateGetBrandCategoryResults : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        private readonly IBrandPipeline brandPipeline;

        public CreateGetBrandCategoryResults(IBrandPipeline brandPipeline) : base()
        {
            this.brandPipeline = brandPipeline;
        }

        public override int Order
        {
            get
            {
                // 1100 places this handler after ExecuteBrandCategoryImagesQuery (1000), whose
                // BrandCategoryImages list it searches.
                return 1100;
            }
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // Categories already follows the order of CategoryIds (see ExecuteBrandCategoryQuery),
            // so GetBrandCategoryResults gets the same paged and sorted order.
            foreach (Jalnotec.Data.Entities.Category category in (System.Collections.Generic.IEnumerable<Jalnotec.Data.Entities.Category>)result.Categories)
            {
                // The search runs in memory over the materialized list. A category with no image
                // row gets null; if several rows share a CategoryId, only the first is used.
                Jalnotec.Data.Entities.BrandCategoryImage brandCategoryImage = result.BrandCategoryImages.FirstOrDefault<Jalnotec.Data.Entities.BrandCategoryImage>((Func<Jalnotec.Data.Entities.BrandCategoryImage, bool>)(o => o.CategoryId == category.Id));
                CreateGetBrandCategoryResultResult categoryResultResult = this.brandPipeline.CreateGetBrandCategoryResult(new CreateGetBrandCategoryResultParameter()
                {
                    Brand = result.Brand,
                    BrandCategoryImage = brandCategoryImage,
                    Category = category,
                    GetHtmlContent = parameter.GetHtmlContent,
                    GetCustomProperties = parameter.GetCustomProperties,
                    Language = parameter.Language
                });
                // Results appended for earlier categories stay in GetBrandCategoryResults, but
                // NextHandler is not called.
                if (categoryResultResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetBrandCategoryCollectionResult>(result, categoryResultResult.SubCode, categoryResultResult.Message);
                }

                result.GetBrandCategoryResults.Add(categoryResultResult.GetBrandCategoryResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
