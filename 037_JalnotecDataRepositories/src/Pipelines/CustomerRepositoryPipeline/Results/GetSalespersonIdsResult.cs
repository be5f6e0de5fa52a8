/*
 * Pipeline result holding the salesperson id list that the GetSalespersonIds pipe assigns.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.Pipelines;

    public class GetSalespersonIdsResult : PipeResultBase
    {
        public IList<Guid> SalespersonIds { get; set; }
    }
}
