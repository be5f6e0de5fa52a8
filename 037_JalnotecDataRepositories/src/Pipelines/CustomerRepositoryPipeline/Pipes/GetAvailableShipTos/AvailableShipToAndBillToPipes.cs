/*
 * Builds the available ship-to and bill-to lookups and their counts by calling other lookups of
 * the customer repository pipeline and narrowing what they return. The available ship-to chain
 * expects AvailableShipTos to be set already when its pipes run. It keeps the bill-to itself and
 * its active child ship-tos, and limits them to the user's links only if the user has any assigned
 * ship-tos. The available bill-to lookup reuses the assigned bill-tos and adds a website filter
 * for restricted sites. The bill-to count is split across three pipes. The first loads the user's
 * salesperson ids, and whether that list is empty decides which of the other two pipes sets
 * AvailableBillToCount.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Pipes.GetAvailableShipTos
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;

    public sealed class ApplyExpands : IPipe<GetAvailableShipTosParameter, GetAvailableShipTosResult>
    {
        public int Order
        {
            get
            {
                return 200;
            }
        }

        public GetAvailableShipTosResult Execute(IUnitOfWork unitOfWork, GetAvailableShipTosParameter parameter, GetAvailableShipTosResult result)
        {
            // With Order 200, this reads an AvailableShipTos query that must already hold a value
            // and adds the Country, State and CustomProperties includes to it.
            result.AvailableShipTos = result.AvailableShipTos.Include(c => c.Country)
                 .Include(c => c.State)
                 .Include(c => c.CustomProperties);

            return result;
        }
    }
}

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Pipes.GetAvailableShipTos
{
    using System.Linq;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;
    using Jalnotec.Core.Interfaces.Data;

    public sealed class ApplyFiltering : IPipe<GetAvailableShipTosParameter, GetAvailableShipTosResult>
    {
        private readonly ICustomerRepositoryPipeline customerRepositoryPipeline;

        public ApplyFiltering(ICustomerRepositoryPipeline customerRepositoryPipeline)
        {
            this.customerRepositoryPipeline = customerRepositoryPipeline;
        }

        public int Order
        {
            get
            {
                return 300;
            }
        }

        public GetAvailableShipTosResult Execute(IUnitOfWork unitOfWork, GetAvailableShipTosParameter parameter, GetAvailableShipTosResult result)
        {
            // The assigned ship-to lookup is run only to learn whether the user has any ship-to
            // assignments under this bill-to; its rows are not merged into the result.
            var getV2AssignedShipTosResult = this.customerRepositoryPipeline.GetAssignedShipTos(new GetAssignedShipTosParameter(parameter.BillTo, parameter.UserProfileId));
            PipelineHelper.VerifyResults(getV2AssignedShipTosResult);

            // Unlike the assigned lookup, the bill-to row itself (Id equal to BillTo.Id) is kept,
            // alongside its children. Inactive rows and rows that are not ship-tos are still
            // removed.
            result.AvailableShipTos = result.AvailableShipTos
                .Where(o => o.IsActive)
                .Where(o => o.IsShipTo)
                .Where(o => o.Id == parameter.BillTo.Id || o.ParentId == parameter.BillTo.Id);

            // Calling Any() runs the assigned ship-to query. If the user has no assignments, every
            // active ship-to under the bill-to stays available. For example, bill-to 5 with
            // children 7 and 8 and no assignments gives 5, 7 and 8.
            if (!getV2AssignedShipTosResult.AssignedShipTos.Any())
            {
                return result;
            }

            // Once the user has at least one assignment, only rows linked to the user's profile
            // remain. This also removes the bill-to row unless it is itself linked to the user.
            result.AvailableShipTos = result.AvailableShipTos.Where(o => o.UserProfiles.Any(p => p.Id == parameter.UserProfileId));

            return result;
        }
    }
}

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Pipes.GetAvailableShipToCount
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;

    public sealed class GetAvailableShipToCount : IPipe<GetAvailableShipToCountParameter, GetAvailableShipToCountResult>
    {
        private readonly ICustomerRepositoryPipeline customerRepositoryPipeline;

        public GetAvailableShipToCount(ICustomerRepositoryPipeline customerRepositoryPipeline)
        {
            this.customerRepositoryPipeline = customerRepositoryPipeline;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public GetAvailableShipToCountResult Execute(IUnitOfWork unitOfWork, GetAvailableShipToCountParameter parameter, GetAvailableShipToCountResult result)
        {
            // The count comes from running the full available ship-to pipeline. Any rule added
            // there changes this count as well.
            var getAvailableShipTosResult = this.customerRepositoryPipeline.GetAvailableShipTos(
                new GetAvailableShipTosParameter(parameter.BillTo, parameter.UserProfileId));
            PipelineHelper.VerifyResults(getAvailableShipTosResult);

            // Count() runs the composed query, so the number reflects the filters and the
            // assignment check applied in ApplyFiltering.
            result.AvailableShipToCount = getAvailableShipTosResult.AvailableShipTos.Count();

            return result;
        }
    }
}

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Pipes.GetAvailableBillTos
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;

    public sealed class GetAvailableBillTos : IPipe<GetAvailableBillTosParameter, GetAvailableBillTosResult>
    {
        private readonly ICustomerRepositoryPipeline customerRepositoryPipeline;

        public GetAvailableBillTos(ICustomerRepositoryPipeline customerRepositoryPipeline)
        {
            this.customerRepositoryPipeline = customerRepositoryPipeline;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public GetAvailableBillTosResult Execute(IUnitOfWork unitOfWork, GetAvailableBillTosParameter parameter, GetAvailableBillTosResult result)
        {
            // Available bill-tos start from the assigned bill-to lookup for the same user profile,
            // which means they are already limited to active bill-tos.
            var assignedBillTosResult = this.customerRepositoryPipeline.GetAssignedBillTos(new GetAssignedBillTosParameter(parameter.UserProfileId));
            PipelineHelper.VerifyResults(assignedBillTosResult);

            // An unrestricted website adds no further filter, so the assigned query is passed
            // through unchanged.
            if (!parameter.Website.IsRestricted)
            {
                result.AvailableBillTos = assignedBillTosResult.AssignedBillTos;

                return result;
            }

            // On a restricted website, a bill-to stays only if it is linked to that website. For
            // example, on site 4, a bill-to linked only to site 2 is removed.
            result.AvailableBillTos = assignedBillTosResult.AssignedBillTos.Where(c => c.Websites.Any(w => w.Id == parameter.Website.Id));

            return result;
        }
    }
}

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Pipes.GetAvailableBillToCount
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;

    public sealed class GetSalespersonIds : IPipe<GetAvailableBillToCountParameter, GetAvailableBillToCountResult>
    {
        private readonly ICustomerRepositoryPipeline customerRepositoryPipeline;

        public GetSalespersonIds(ICustomerRepositoryPipeline customerRepositoryPipeline)
        {
            this.customerRepositoryPipeline = customerRepositoryPipeline;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public GetAvailableBillToCountResult Execute(IUnitOfWork unitOfWork, GetAvailableBillToCountParameter parameter, GetAvailableBillToCountResult result)
        {
            // This runs first (Order 100). Both count pipes branch on SalespersonIds, so they need
            // this value set and non-null before they run.
            var getSalespersonIdsResult = this.customerRepositoryPipeline.GetSalespersonIds(
                new GetSalespersonIdsParameter(parameter.UserProfile.Id));
            PipelineHelper.VerifyResults(getSalespersonIdsResult);

            result.SalespersonIds = getSalespersonIdsResult.SalespersonIds;

            return result;
        }
    }

    /// <summary>
    /// When the user has salesperson ids, this counts every customer whose primary salesperson is
    /// one of them. The IsBillTo, IsActive and website filters are applied in this branch as well.
    /// </summary>
    public sealed class GetCountForSalesperson : IPipe<GetAvailableBillToCountParameter, GetAvailableBillToCountResult>
    {
        public int Order
        {
            get
            {
                return 200;
            }
        }

        public GetAvailableBillToCountResult Execute(IUnitOfWork unitOfWork, GetAvailableBillToCountParameter parameter, GetAvailableBillToCountResult result)
        {
            // An empty id list leaves the count to GetCountForUserProfile. The two pipes test
            // opposite conditions, so exactly one of them sets AvailableBillToCount.
            if (!result.SalespersonIds.Any())
            {
                return result;
            }

            // The HasValue check skips customers with no primary salesperson before Value is read.
            // For example, with ids {3, 8}, an active bill-to whose primary salesperson is 8 is
            // counted on an unrestricted site. On a restricted site it is also counted, but only
            // if it is linked to that website.
            result.AvailableBillToCount = unitOfWork.GetRepository<Customer>().GetTable().Count(o => o.PrimarySalespersonId.HasValue && result.SalespersonIds.Contains(o.PrimarySalespersonId.Value)
                && o.IsBillTo && o.IsActive && (!parameter.Website.IsRestricted || o.Websites.Any(w => w.Id == parameter.Website.Id)));

            return result;
        }
    }

    public sealed class GetCountForUserProfile : IPipe<GetAvailableBillToCountParameter, GetAvailableBillToCountResult>
    {
        public int Order
        {
            get
            {
                return 300;
            }
        }

        public GetAvailableBillToCountResult Execute(IUnitOfWork unitOfWork, GetAvailableBillToCountParameter parameter, GetAvailableBillToCountResult result)
        {
            // When salesperson ids exist, GetCountForSalesperson has already set the count, and
            // this pipe leaves it unchanged.
            if (result.SalespersonIds.Any())
            {
                return result;
            }

            // Filtering on the profile Id gives at most one row; the count is taken from that
            // profile's Customers collection rather than from the Customer table.
            var userProfileQuery = unitOfWork.GetRepository<UserProfile>().GetTable().Where(o => o.Id == parameter.UserProfile.Id);

            if (!parameter.Website.IsRestricted)
            {
                // First() throws if no user profile matches parameter.UserProfile.Id. This applies
                // to both branches.
                result.AvailableBillToCount = userProfileQuery
                    .Select(o => o.Customers.Count(p => p.IsBillTo && p.IsActive)).First();

                return result;
            }

            // The restricted branch adds the website link condition to the same active bill-to
            // count, mirroring the website rule in GetAvailableBillTos.
            result.AvailableBillToCount = userProfileQuery
                 .Select(o => o.Customers.Count(p => p.IsBillTo && p.IsActive && p.Websites.Any(w => w.Id == parameter.Website.Id))).First();

            return result;

        }
    }
}
