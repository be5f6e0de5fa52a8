/*
 * Carries the available ship-to count, which stays zero unless a pipe sets it.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
	public class GetAvailableShipToCountResult : PipeResultBase
	{
		// Properties
		public int AvailableShipToCount { get; set; }
	}
}
