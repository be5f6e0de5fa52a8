/*
 * GetRequisitionOrder hands its parameter and a fresh GetRequisitionOrderResult to the pipe
 * assembly factory, which executes the pipeline for that parameter type.
 */
namespace Jalnotec.Requisition.Services.Pipelines
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Requisition.Services.Pipelines.Parameters;
    using Jalnotec.Requisition.Services.Pipelines.Results;

    /// <summary>
    /// Marked with a singleton lifetime; it holds only the factory, and each call builds its own
    /// result.
    /// </summary>
    public sealed class RequisitionPipeline : IRequisitionPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public RequisitionPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public GetRequisitionOrderResult GetRequisitionOrder(GetRequisitionOrderParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetRequisitionOrderResult());
        }
    }
}
