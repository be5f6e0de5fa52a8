/*
 * Builds the customer queries behind the assigned ship-to and assigned bill-to lookups, each as a
 * chain of pipes sharing one result object. In each chain, the pipe with Order 100 puts the full
 * Customer table into the result. Later pipes read that query back, add Include calls, and then
 * add filters. Nothing runs against the data here, because each step only composes Where or
 * Include onto the query that the result holds.
 */
namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Pipes.GetAssignedShipTos
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;

    public sealed class GetAssignedShipTosQuery : IPipe<GetAssignedShipTosParameter, GetAssignedShipTosResult>
    {
        public int Order
        {
            get
            {
                // This is the lowest Order in the ship-to group, and the later pipes depend on it:
                // ApplyExpands and ApplyFiltering both read AssignedShipTos, which has no value
                // until this pipe assigns it.
                return 100;
            }
        }

        public GetAssignedShipTosResult Execute(IUnitOfWork unitOfWork, GetAssignedShipTosParameter parameter, GetAssignedShipTosResult result)
        {
            // Every customer row is the starting point; all narrowing to the bill-to and the user
            // happens in ApplyFiltering.
            result.AssignedShipTos = unitOfWork.GetRepository<Customer>().GetTable();

            return result;
        }
    }

    public sealed class ApplyExpands : IPipe<GetAssignedShipTosParameter, GetAssignedShipTosResult>
    {
        public int Order
        {
            get
            {
                return 200;
            }
        }

        public GetAssignedShipTosResult Execute(IUnitOfWork unitOfWork, GetAssignedShipTosParameter parameter, GetAssignedShipTosResult result)
        {
            // Country, State and CustomProperties are attached to the query before filtering, so
            // every ship-to that passes the filters carries them.
            result.AssignedShipTos = result.AssignedShipTos.Include(c => c.Country)
                 .Include(c => c.State)
                 .Include(c => c.CustomProperties);

            return result;
        }
    }

    public sealed class ApplyFiltering : IPipe<GetAssignedShipTosParameter, GetAssignedShipTosResult>
    {
        public int Order
        {
            get
            {
                return 300;
            }
        }

        public GetAssignedShipTosResult Execute(IUnitOfWork unitOfWork, GetAssignedShipTosParameter parameter, GetAssignedShipTosResult result)
        {
            // The Where calls combine as a logical AND. For example, with BillTo.Id 5 and
            // UserProfileId 9, an active ship-to with Id 7 and ParentId 5 that is linked to
            // profile 9 is kept. The bill-to row itself (Id 5) is dropped even when it is a
            // ship-to. BillTo must be non-null, because its Id is read in two clauses.
            result.AssignedShipTos = result.AssignedShipTos
                .Where(o => o.IsActive)
                .Where(o => o.IsShipTo)
                .Where(o => o.Id != parameter.BillTo.Id)
                .Where(o => o.ParentId == parameter.BillTo.Id)
                .Where(o => o.UserProfiles.Any(p => p.Id == parameter.UserProfileId));

            return result;
        }
    }
}

namespace Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Pipes.GetAssignedBillTos
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;

    public sealed class GetAssignedBillTosQuery : IPipe<GetAssignedBillTosParameter, GetAssignedBillTosResult>
    {
        public int Order
        {
            get
            {
                return 100;
            }
        }

        public GetAssignedBillTosResult Execute(IUnitOfWork unitOfWork, GetAssignedBillTosParameter parameter, GetAssignedBillTosResult result)
        {
            // Like the ship-to chain, this starts from the unfiltered Customer table for the pipes
            // with higher Order to refine.
            result.AssignedBillTos = unitOfWork.GetRepository<Customer>().GetTable();

            return result;
        }
    }

    public sealed class ApplyExpands : IPipe<GetAssignedBillTosParameter, GetAssignedBillTosResult>
    {
        public int Order
        {
            get
            {
                return 200;
            }
        }

        public GetAssignedBillTosResult Execute(IUnitOfWork unitOfWork, GetAssignedBillTosParameter parameter, GetAssignedBillTosResult result)
        {
            // Currency is included here as well as the three expansions the ship-to chain uses.
            result.AssignedBillTos = result.AssignedBillTos.Include(c => c.Country)
                 .Include(c => c.State)
                 .Include(c => c.Currency)
                 .Include(c => c.CustomProperties);

            return result;
        }
    }

    public sealed class GetSalespersonIds : IPipe<GetAssignedBillTosParameter, GetAssignedBillTosResult>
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
                return 300;
            }
        }

        public GetAssignedBillTosResult Execute(IUnitOfWork unitOfWork, GetAssignedBillTosParameter parameter, GetAssignedBillTosResult result)
        {
            // This runs the separate salesperson-ids pipeline for the user and copies its ids into
            // the result, where the caller or later pipes can read them.
            var getSalespersonIdsResult = this.customerRepositoryPipeline.GetSalespersonIds(
                new GetSalespersonIdsParameter(parameter.UserProfileId));
            PipelineHelper.VerifyResults(getSalespersonIdsResult);

            result.SalespersonIds = getSalespersonIdsResult.SalespersonIds;

            return result;
        }
    }

    public sealed class ApplyBillToFiltering : IPipe<GetAssignedBillTosParameter, GetAssignedBillTosResult>
    {
        public int Order
        {
            get
            {
                return 400;
            }
        }

        public GetAssignedBillTosResult Execute(IUnitOfWork unitOfWork, GetAssignedBillTosParameter parameter, GetAssignedBillTosResult result)
        {
            // This pipe keeps rows only by the IsBillTo and IsActive flags; it applies no user or
            // salesperson condition.
            result.AssignedBillTos = result.AssignedBillTos.Where(c => c.IsBillTo).Where(c => c.IsActive);

            return result;
        }
    }
}
