/*
 * Pipeline result carrying an available bill-to count, zero by default, and salesperson ids, null
 * by default.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.Pipelines;

    public class GetAvailableBillToCountResult : PipeResultBase
    {
        public int AvailableBillToCount { get; set; }

        public IList<Guid> SalespersonIds { get; set; }
    }
}
