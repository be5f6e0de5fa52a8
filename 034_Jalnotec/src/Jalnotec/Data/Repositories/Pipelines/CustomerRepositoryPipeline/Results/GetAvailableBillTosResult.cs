/*
 * Carries the available bill-to customers as a query that runs only when it is enumerated.
 */
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
	public class GetAvailableBillTosResult : PipeResultBase
	{
		// Properties
		public IQueryable<Customer> AvailableBillTos { get; set; }
	}
}
