/*
 * Holds what the assigned bill-to pipeline produces: a customer query plus a list of salesperson
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
	public class GetAssignedBillTosResult : PipeResultBase
	{
		// Properties
		public IQueryable<Customer> AssignedBillTos { get; set; }

		public IList<Guid> SalespersonIds { get; set; }
	}
}
