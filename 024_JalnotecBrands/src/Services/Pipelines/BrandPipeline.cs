/*
 * Serves as the entry point for building brand, product line and brand category results: each
 * method pairs the caller's parameter with a new, empty result object and returns whatever
 * pipeAssemblyFactory.ExecutePipeline yields for that parameter and result type.
 */
using Jalnotec.Brands.Services.Pipelines.Parameters;
using Jalnotec.Brands.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Brands.Services.Pipelines
{
    public sealed class BrandPipeline : IBrandPipeline, ISingletonLifetime, IDependency
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public BrandPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// Only the factory reference is kept as state and a fresh result is created on every call,
        /// so separate calls never share a result object.
        /// </summary>
        public CreateGetBrandResultResult CreateGetBrandResult(CreateGetBrandResultParameter parameter)
            => pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetBrandResultResult());

        public CreateGetBrandProductLineResultResult CreateGetBrandProductLineResult(CreateGetBrandProductLineResultParameter parameter)
            => pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetBrandProductLineResultResult());

        public CreateGetBrandCategoryResultResult CreateGetBrandCategoryResult(CreateGetBrandCategoryResultParameter parameter)
            => pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetBrandCategoryResultResult());
    }
}
