/*
 * Carries the salesperson ids gathered by the salesperson-id pipeline, as a list of Guids.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
	public class GetSalespersonIdsResult :
		PipeResultBase
	{
		// Properties
		public IList<Guid> SalespersonIds { get; set; }
	}
}
