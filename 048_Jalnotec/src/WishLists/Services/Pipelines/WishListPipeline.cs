/*
 * Routes the two wish-list result-building steps through the injected pipe assembly factory. Each
 * method passes its parameter together with a new, empty result object of the matching type and
 * returns whatever the factory hands back, so no result object is shared between calls. The only
 * field is the factory reference, set once in the constructor.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Pipelines.Results;

namespace Jalnotec.WishLists.Services.Pipelines
{
    public sealed class WishListPipeline : IWishListPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public WishListPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public CreateGetWishListResultResult CreateGetWishListResult(CreateGetWishListResultParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetWishListResultResult());
        }

        public CreateGetWishListLineResultsResult CreateGetWishListLineResults(CreateGetWishListLineResultsParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetWishListLineResultsResult());
        }
    }
}
