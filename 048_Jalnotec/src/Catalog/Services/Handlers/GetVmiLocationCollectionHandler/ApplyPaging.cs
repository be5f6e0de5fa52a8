/*
 * Pages the VMI location query by passing it to the base class's ApplyPaging helper and storing
 * the query that helper returns.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiLocationCollectionHandler
{

    using Jalnotec.Core.Interfaces.Dependency;
    [DependencyName("ApplyPaging")]
    public sealed class ApplyPaging : HandlerBase<GetVmiLocationCollectionParameter, GetVmiLocationCollectionResult>
    {
        /// <summary>
        /// Order 800 sits between sorting at 700 and query execution at 900 in this namespace.
        /// </summary>
        public override int Order => 800;

        public override GetVmiLocationCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiLocationCollectionParameter parameter,
          GetVmiLocationCollectionResult result)
        {
            // The generic argument names the entity type that the helper's query works on.
            result.VmiLocationQuery = this.ApplyPaging<Data.Entities.VmiLocation>(unitOfWork, parameter, result, result.VmiLocationQuery);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
