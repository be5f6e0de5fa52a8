/*
 * Runs at order 600, between the search (500) and its execution (800). It builds an unexecuted
 * query over the product line table, limited to the ids found by the search.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineCollectionHandler
{
	[DependencyName("GetBrandProductLineQuery")]
	public sealed class GetBrandProductLineQuery : HandlerBase<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>
	{
		public override int Order => 600;

		public override GetBrandProductLineCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineCollectionParameter parameter, GetBrandProductLineCollectionResult result)
		{
			// The query filters only and carries no ordering, because ExecuteQuery re-sorts the
			// loaded rows by their position in ProductLineIds.
			result.ProductLineQuery = unitOfWork.GetRepository<ProductLine>().GetTable()
				.WhereContains(o => o.Id, result.ProductLineIds);

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
