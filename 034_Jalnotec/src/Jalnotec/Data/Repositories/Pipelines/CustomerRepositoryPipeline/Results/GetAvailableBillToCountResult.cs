/*
 * Carries the available bill-to count as an int, together with salesperson ids from the same
 * pipeline.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
	public class GetAvailableBillToCountResult :
		PipeResultBase
	{
		// Properties
		public int AvailableBillToCount { get; set; }

		public IList<Guid> SalespersonIds { get; set; }
	}
}
