/*
 * Runs the wish list query built by earlier handlers and stores the loaded entities on the result.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler
{
  [DependencyName("ExecuteQuery")]
  public sealed class ExecuteQuery : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
  {
    public override int Order => 800;

    public override GetWishListCollectionResult Execute(
      IUnitOfWork unitOfWork,
      GetWishListCollectionParameter parameter,
      GetWishListCollectionResult result)
    {
      // ToList is where the query executes; WishListQuery must be set by this point, and
      // SelectDefaultWishList at Order 900 reads the resulting list.
      result.WishLists = result.WishListQuery.ToList<WishList>();
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
