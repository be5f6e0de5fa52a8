/*
 * Narrows a user's assigned bill-tos to those whose primary salesperson is one of the salesperson
 * ids already gathered in the result. Its Order of 500 is lower than the 600 of
 * ApplyUserProfileFiltering. The two pipes branch on the same SalespersonIds.Any() check, so only
 * one of them narrows the list.
 */
using System;
using System.Linq;

using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Pipes.GetAssignedBillTos
{
    public sealed class ApplySalespersonFiltering : IPipe<GetAssignedBillTosParameter, GetAssignedBillTosResult>
    {
        public int Order => 500;

        public GetAssignedBillTosResult Execute(IUnitOfWork unitOfWork, GetAssignedBillTosParameter parameter, GetAssignedBillTosResult result)
        {
            // No salesperson ids means no salesperson filter. The list is left for the
            // user-profile pipe to narrow.
            if (!result.SalespersonIds.Any())
            {
                return result;
            }

            // Drops bill-tos without a primary salesperson, then keeps those whose id is in the
            // list. The ids are cast to Guid? to match the nullable property. For example, ids {A,
            // B} keep bill-tos with salesperson A or B.
            result.AssignedBillTos = result.AssignedBillTos
                .Where(o => o.PrimarySalespersonId != null)
                .WhereContains(o => o.PrimarySalespersonId, result.SalespersonIds.Select(o => (Guid?)o));

            return result;
        }
    }
}
