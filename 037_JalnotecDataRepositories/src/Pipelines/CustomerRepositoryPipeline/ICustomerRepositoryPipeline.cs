/*
 * Pipeline contract behind the customer bill-to and ship-to queries. Each method takes its own
 * parameter object and returns a matching result object, so inputs and outputs can change without
 * changing the signatures. The methods mirror the bill-to and ship-to members of the customer
 * repository and add a salesperson-ids step. The interface derives from ISingletonLifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline
{
    public interface ICustomerRepositoryPipeline : ISingletonLifetime
    {
        GetAssignedBillTosResult GetAssignedBillTos(GetAssignedBillTosParameter parameter);

        GetAvailableBillTosResult GetAvailableBillTos(GetAvailableBillTosParameter parameter);

        GetAvailableBillToCountResult GetAvailableBillToCount(GetAvailableBillToCountParameter parameter);

        GetAssignedShipTosResult GetAssignedShipTos(GetAssignedShipTosParameter parameter);

        GetAvailableShipTosResult GetAvailableShipTos(GetAvailableShipTosParameter parameter);

        GetAvailableShipToCountResult GetAvailableShipToCount(GetAvailableShipToCountParameter parameter);

        GetSalespersonIdsResult GetSalespersonIds(GetSalespersonIdsParameter parameter);
    }
}
