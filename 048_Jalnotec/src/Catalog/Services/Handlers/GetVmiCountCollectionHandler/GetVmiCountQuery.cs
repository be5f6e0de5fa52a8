/*
 * Seeds the count chain with the whole VmiCount table as a query that later steps narrow, sort and
 * page.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiCountCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("GetVmiCountQuery")]
    public sealed class GetVmiCountQuery : HandlerBase<GetVmiCountCollectionParameter, GetVmiCountCollectionResult>
    {
        public override int Order => 700;

        public override GetVmiCountCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiCountCollectionParameter parameter,
          GetVmiCountCollectionResult result)
        {
            // No filter is applied here. The bin filter comes from the filtering step at Order
            // 800, which narrows this query.
            result.VmiCountQuery = unitOfWork.GetRepository<VmiCount>().GetTable();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
