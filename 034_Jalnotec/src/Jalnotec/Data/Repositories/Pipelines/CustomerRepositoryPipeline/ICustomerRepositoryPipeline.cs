/*
 * Declares a customer repository pipeline contract with seven operations covering bill-to and
 * ship-to lists, their counts and salesperson ids. Each operation takes its own Parameter type and
 * returns its own Result type. It also inherits the ISingletonLifetime and IDependency interfaces,
 * which add no members here.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline
{
    public interface ICustomerRepositoryPipeline : ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Both bill-tos and ship-tos have Assigned and Available variants. Each Available list is
        /// paired with a count method that returns a separate result type.
        /// </summary>
        GetAssignedBillTosResult GetAssignedBillTos(GetAssignedBillTosParameter parameter);

        GetAvailableBillTosResult GetAvailableBillTos(GetAvailableBillTosParameter parameter);

        GetAvailableBillToCountResult GetAvailableBillToCount(GetAvailableBillToCountParameter parameter);

        GetAssignedShipTosResult GetAssignedShipTos(GetAssignedShipTosParameter parameter);

        GetAvailableShipTosResult GetAvailableShipTos(GetAvailableShipTosParameter parameter);

        GetAvailableShipToCountResult GetAvailableShipToCount(GetAvailableShipToCountParameter parameter);

        GetSalespersonIdsResult GetSalespersonIds(GetSalespersonIdsParameter parameter);
    }
}
