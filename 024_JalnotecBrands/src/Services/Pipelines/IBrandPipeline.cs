/*
 * Contract for turning brands, brand categories and product lines into result objects.
 * BrandGalleryPreparer calls CreateGetBrandResult once per brand and keeps only results whose code
 * is Success.
 */
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Brands.Services.Pipelines
{
    public interface IBrandPipeline : ISingletonLifetime, IDependency
    {
        CreateGetBrandResultResult CreateGetBrandResult(CreateGetBrandResultParameter parameter);
        CreateGetBrandCategoryResultResult CreateGetBrandCategoryResult(CreateGetBrandCategoryResultParameter parameter);
        CreateGetBrandProductLineResultResult CreateGetBrandProductLineResult(CreateGetBrandProductLineResultParameter createGetBrandProductLineResultParameter);
    }
}
