/*
 * Pipe that fills AvailableShipTos with the whole Customer table from the unit of work; it ignores
 * the parameter and applies no filter of its own.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Pipes.GetAvailableShipTos
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;

    public sealed class GetAvailableShipTosQuery : IPipe<GetAvailableShipTosParameter, GetAvailableShipTosResult>
    {
        public int Order => 100;

        public GetAvailableShipTosResult Execute(IUnitOfWork unitOfWork, GetAvailableShipTosParameter parameter, GetAvailableShipTosResult result)
        {
            // The value is assigned as an IQueryable and not enumerated here, so no rows are read
            // until a caller runs the query.
            result.AvailableShipTos = unitOfWork.GetRepository<Customer>().GetTable();

            return result;
        }
    }
}
