/*
 * Carries the ship-to customers from the assigned ship-to pipeline as a deferred query.
 */
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
	public class GetAssignedShipTosResult : PipeResultBase
	{
		// Properties
		public IQueryable<Customer> AssignedShipTos { get; set; }
	}
}
