/*
 * Pipeline result holding an available ship-to count, zero until assigned.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class GetAvailableShipToCountResult : PipeResultBase
    {
        public int AvailableShipToCount { get; set; }
    }
}
