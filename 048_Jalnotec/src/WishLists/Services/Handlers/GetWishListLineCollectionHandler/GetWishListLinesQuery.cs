/*
 * Sets the result's wish list product query to the whole WishListProduct table with no filter,
 * then passes control to the next handler. At Order 600 it sits after the two list-specific
 * handlers, which return without reaching it.
 */
namespace Jalnotec.WishLists.Services.Handlers.GetWishListLineCollectionHandler
{
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Services;
	using Jalnotec.Core.Services.Handlers;
	using Jalnotec.Data.Entities;
	using Jalnotec.WishLists.Services.Parameters;
	using Jalnotec.WishLists.Services.Results;

	[DependencyName("GetWishListLinesQuery")]
	public sealed class GetWishListLinesQuery : HandlerBase<GetWishListLineCollectionParameter, GetWishListLineCollectionResult>
	{
		public override int Order
		{
			get { return 600; }
		}

		public override GetWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, GetWishListLineCollectionParameter parameter, GetWishListLineCollectionResult result)
		{
			result.WishListProductQuery = unitOfWork.GetRepository<WishListProduct>().GetTable();

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
