/*
 * Turns every category on the result into a per-category brand result by pairing it with its image
 * and running both through the brand pipeline, appending the outputs to GetBrandCategoryResults in
 * the order of result.Categories. Brand, Categories and BrandCategoryImages are read from the
 * shared result, so BrandCategoryImages must already be a filled list, as
 * ExecuteBrandCategoryImagesQuery makes it, before this handler runs. The first failing pipeline
 * call ends the chain with that call's error.
 */
using System.Linq;

using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Pipelines;
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    [DependencyName(nameof(CreateGetBrandCategoryResults))]
    public sealed class CreateGetBrandCategoryResults : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        private readonly IBrandPipeline brandPipeline;

        public override int Order => 1100;

        public CreateGetBrandCategoryResults(IBrandPipeline brandPipeline)
        {
            this.brandPipeline = brandPipeline;
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            foreach (var category in result.Categories)
            {
                // FirstOrDefault yields null when no image matches, so the pipeline gets a null
                // BrandCategoryImage; if several images share a CategoryId, the first in list
                // order wins.
                var brandCategoryImage = result.BrandCategoryImages.FirstOrDefault(o => o.CategoryId == category.Id);

                var createGetBrandCategoryResultResult = this.brandPipeline.CreateGetBrandCategoryResult(
                    new CreateGetBrandCategoryResultParameter
                    {
                        Brand = result.Brand,
                        BrandCategoryImage = brandCategoryImage,
                        Category = category,
                        GetHtmlContent = parameter.GetHtmlContent,
                        GetCustomProperties = parameter.GetCustomProperties,
                        Language = parameter.Language
                    });

                // Results appended for earlier categories stay on the list, but NextHandler is not
                // called.
                if (createGetBrandCategoryResultResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetBrandCategoryCollectionResult>(result, createGetBrandCategoryResultResult.SubCode, createGetBrandCategoryResultResult.Message);
                }

                result.GetBrandCategoryResults.Add(createGetBrandCategoryResultResult.GetBrandCategoryResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
