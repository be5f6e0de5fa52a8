/*
 * Gives callers one typed entry point per customer query. Each method builds a new, empty result
 * object of the matching type and passes it, with the caller's parameter, to the injected
 * factory's ExecutePipeline. It then returns whatever that call returns. No method reads or
 * changes the parameter or the result itself, so any work on the data is left to ExecutePipeline.
 * The only state is the factory reference, which is set once in the constructor.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;

    public sealed class CustomerRepositoryPipeline : ICustomerRepositoryPipeline
    {
        /// <summary>
        /// Shared by every method and never replaced after construction.
        /// </summary>
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;
        
        public CustomerRepositoryPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public GetAssignedBillTosResult GetAssignedBillTos(GetAssignedBillTosParameter parameter)
        {
            // A fresh result on each call keeps values from one call out of the next.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetAssignedBillTosResult());
        }

        public GetAvailableBillTosResult GetAvailableBillTos(GetAvailableBillTosParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetAvailableBillTosResult());
        }

        public GetAvailableBillToCountResult GetAvailableBillToCount(GetAvailableBillToCountParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetAvailableBillToCountResult());
        }

        public GetAssignedShipTosResult GetAssignedShipTos(GetAssignedShipTosParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetAssignedShipTosResult());
        }

        public GetAvailableShipTosResult GetAvailableShipTos(GetAvailableShipTosParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetAvailableShipTosResult());
        }

        public GetAvailableShipToCountResult GetAvailableShipToCount(GetAvailableShipToCountParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetAvailableShipToCountResult());
        }

        public GetSalespersonIdsResult GetSalespersonIds(GetSalespersonIdsParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetSalespersonIdsResult());
        }
    }
}
