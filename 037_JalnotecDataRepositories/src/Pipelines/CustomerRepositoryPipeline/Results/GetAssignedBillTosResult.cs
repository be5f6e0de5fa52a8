/*
 * Pipeline result holding an assigned bill-to Customer query and salesperson ids; both stay null
 * until assigned.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetAssignedBillTosResult : PipeResultBase
    {
        public IQueryable<Customer> AssignedBillTos { get; set; }

        public IList<Guid> SalespersonIds { get; set; }
    }
}
