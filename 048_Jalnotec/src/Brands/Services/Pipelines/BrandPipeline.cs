/*
 * Starts the pipelines that build brand, product line and category result objects. Each method
 * passes its parameter and a new empty result to the pipe assembly factory and returns what that
 * run produces.
 */
namespace Jalnotec.Brands.Services.Pipelines
{
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// Implements ISingletonLifetime and keeps no per-call state, only the factory reference, so
    /// one instance can serve every request.
    /// </summary>
    public sealed class BrandPipeline : IBrandPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public BrandPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public CreateGetBrandResultResult CreateGetBrandResult(CreateGetBrandResultParameter parameter)
        {
            // For brand results, the pipes in this document run in Order: 100 builds the result,
            // 200 adds the detail path and alternate URLs, and 300 adds the product list path.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetBrandResultResult());
        }

        public CreateGetBrandProductLineResultResult CreateGetBrandProductLineResult(CreateGetBrandProductLineResultParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetBrandProductLineResultResult());
        }

        public CreateGetBrandCategoryResultResult CreateGetBrandCategoryResult(CreateGetBrandCategoryResultParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetBrandCategoryResultResult());
        }
    }
}
