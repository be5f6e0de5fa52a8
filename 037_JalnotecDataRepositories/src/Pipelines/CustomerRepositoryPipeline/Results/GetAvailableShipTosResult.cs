/*
 * Pipeline result holding the AvailableShipTos Customer query, which GetAvailableShipTosQuery
 * assigns.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
    using System.Linq;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetAvailableShipTosResult : PipeResultBase
    {
        public IQueryable<Customer> AvailableShipTos { get; set; }
    }
}
