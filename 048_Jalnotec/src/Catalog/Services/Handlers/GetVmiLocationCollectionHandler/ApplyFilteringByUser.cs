/*
 * Limits the VMI location query to locations whose customer has a user profile with the requested
 * id. With no UserId, the query passes through unchanged.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiLocationCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("ApplyFilteringByUser")]
    public sealed class ApplyFilteringByUser : HandlerBase<GetVmiLocationCollectionParameter, GetVmiLocationCollectionResult>
    {
        public override int Order => 650;

        public override GetVmiLocationCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiLocationCollectionParameter parameter,
          GetVmiLocationCollectionResult result)
        {
            // Both branches continue the chain; only the query handed on differs.
            if (!parameter.UserId.HasValue)
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            // Any keeps a location when at least one of its customer's profiles matches, and the
            // filter stays part of the unexecuted query.
            result.VmiLocationQuery = result.VmiLocationQuery.Where(o => o.Customer.UserProfiles.Any(p => p.Id == parameter.UserId));
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
