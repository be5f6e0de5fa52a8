/*
 * Pages the VMI count query by handing it to the base class's ApplyPaging helper and storing the
 * query that helper returns.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiCountCollectionHandler
{

    using Jalnotec.Core.Interfaces.Dependency;
    [DependencyName("ApplyPaging")]
    public sealed class ApplyPaging : HandlerBase<GetVmiCountCollectionParameter, GetVmiCountCollectionResult>
    {
        /// <summary>
        /// Order 1000 sits between sorting at 900 and query execution at 1100 in this namespace.
        /// </summary>
        public override int Order => 1000;

        public override GetVmiCountCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiCountCollectionParameter parameter,
          GetVmiCountCollectionResult result)
        {
            // The generic argument names the entity type, because the helper works on any query.
            result.VmiCountQuery = this.ApplyPaging<Data.Entities.VmiCount>(unitOfWork, parameter, result, result.VmiCountQuery);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
