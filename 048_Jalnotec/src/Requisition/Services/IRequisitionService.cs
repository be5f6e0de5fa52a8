/*
 * Declares requisition reads and line changes, resolved through IDependency and marked
 * DependencyInterceptable. Whole requisitions are only read here, while lines can be read, updated
 * and removed. Each call takes one parameter object and returns a matching result type.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;

namespace Jalnotec.Requisition.Services
{
    /// <summary>
    /// An implementation of the service that gets requisition info.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IRequisitionService : IDependency
    {
        GetRequisitionCollectionResult GetRequisitionCollection(GetRequisitionCollectionParameter parameter);

        GetRequisitionResult GetRequisition(GetRequisitionParameter parameter);

        GetRequisitionLineCollectionResult GetRequisitionLineCollection(GetRequisitionLineCollectionParameter parameter);

        GetRequisitionLineResult GetRequisitionLine(GetRequisitionLineParameter parameter);

        /// <summary>
        /// The line members have no add counterpart, so only existing lines are updated or removed
        /// through this interface.
        /// </summary>
        UpdateRequisitionLineResult UpdateRequisitionLine(UpdateRequisitionLineParameter parameter);

        RemoveRequisitionLineResult RemoveRequisitionLine(RemoveRequisitionLineParameter parameter);
    }
}
