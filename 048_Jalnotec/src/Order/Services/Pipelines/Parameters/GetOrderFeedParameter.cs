namespace Jalnotec.Order.Services.Pipelines.Parameters
{
    using System.Threading;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;

    /// <summary>
    /// Builds the historical order feed of the last months, one website or all of them, in
    /// batches of BatchSize orders.
    /// </summary>
    public class GetOrderFeedParameter : PipeParameterBase
    {
        public Website Website { get; set; }

        public int NumberOfMonthsToLookBack { get; set; }

        public int BatchSize { get; set; }

        public bool RollupVariantProductToParent { get; set; }

        public CancellationToken CancellationToken { get; set; }

        public IJobLogger JobLogger { get; set; }
    }
}
