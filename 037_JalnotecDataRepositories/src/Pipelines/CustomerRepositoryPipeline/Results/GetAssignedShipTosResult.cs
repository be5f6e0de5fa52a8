/*
 * Pipeline result whose AssignedShipTos Customer query stays null until assigned.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
    using System.Linq;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetAssignedShipTosResult : PipeResultBase
    {
        public IQueryable<Customer> AssignedShipTos { get; set; }
    }
}
