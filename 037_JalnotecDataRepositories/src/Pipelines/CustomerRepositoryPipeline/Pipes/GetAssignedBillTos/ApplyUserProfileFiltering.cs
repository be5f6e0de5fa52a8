/*
 * Narrows assigned bill-tos to those linked to the requesting user profile, but only when the
 * result has no salesperson ids. When salesperson ids exist, ApplySalespersonFiltering handles the
 * narrowing. Its Order of 600 is higher than that pipe's 500.
 */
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
    public sealed class ApplyUserProfileFiltering : IPipe<GetAssignedBillTosParameter, GetAssignedBillTosResult>
    {
        public int Order => 600;

        public GetAssignedBillTosResult Execute(IUnitOfWork unitOfWork, GetAssignedBillTosParameter parameter, GetAssignedBillTosResult result)
        {
            // Salesperson ids present means the salesperson pipe has already narrowed the list, so
            // this filter is skipped.
            if (result.SalespersonIds.Any())
            {
                return result;
            }

            // Keeps a bill-to when any of its UserProfiles has parameter.UserProfileId. A bill-to
            // with no linked profiles is dropped.
            result.AssignedBillTos = result.AssignedBillTos.Where(o => o.UserProfiles.Any(p => p.Id == parameter.UserProfileId));

            return result;
        }
    }
}
