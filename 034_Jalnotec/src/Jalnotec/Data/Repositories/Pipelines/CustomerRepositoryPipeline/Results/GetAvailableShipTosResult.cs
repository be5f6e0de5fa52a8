/*
 * Carries the available ship-to customers as a deferred customer query.
 */
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
	public class GetAvailableShipTosResult :
		PipeResultBase
	{
		// Properties
		public IQueryable<Customer> AvailableShipTos { get; set; }
	}
}
