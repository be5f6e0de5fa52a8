/*
 * Runs at order 800: it executes the deferred product line query and restores the order in which
 * the search returned the ids.
 */
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineCollectionHandler
{
	[DependencyName("ExecuteQuery")]
	public sealed class ExecuteQuery : HandlerBase<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>
	{
		public override int Order => 800;

		public override GetBrandProductLineCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineCollectionParameter parameter, GetBrandProductLineCollectionResult result)
		{
			var productLinesFromDatabase = result.ProductLineQuery.ToList();

			// The database returns rows in its own order, so each entity is ranked by its id's
			// position in ProductLineIds. Example: ids [B, A] with rows returned as A, B gives
			// IndexOf(A)=1 and IndexOf(B)=0, so the final list is B, A.
			result.ProductLines = productLinesFromDatabase
				.OrderBy(o => result.ProductLineIds.IndexOf(o.Id))
				.ToList();

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
