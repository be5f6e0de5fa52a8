using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Requisition.Services.Pipelines.Parameters;
using Jalnotec.Requisition.Services.Pipelines.Results;

namespace Jalnotec.Requisition.Services.Pipelines
{
    /// <summary>
    /// A pipeline for executing requisition-specific logic.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    public interface IRequisitionPipeline : ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Singleton pipeline; it gets the order behind a requisition.
        /// </summary>
        GetRequisitionOrderResult GetRequisitionOrder(GetRequisitionOrderParameter parameter);
    }
}
