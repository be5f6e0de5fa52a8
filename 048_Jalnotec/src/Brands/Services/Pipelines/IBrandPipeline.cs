/*
 * Pipeline steps that build the result objects for a brand, a brand category and a brand product
 * line. Each step takes its own Create parameter type and returns a matching result type.
 */
namespace Jalnotec.Brands.Services.Pipelines
{
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IBrandPipeline : ISingletonLifetime, IDependency
    {
        CreateGetBrandResultResult CreateGetBrandResult(CreateGetBrandResultParameter parameter);

        CreateGetBrandCategoryResultResult CreateGetBrandCategoryResult(CreateGetBrandCategoryResultParameter parameter);

        CreateGetBrandProductLineResultResult CreateGetBrandProductLineResult(CreateGetBrandProductLineResultParameter createGetBrandProductLineResultParameter);
    }
}
