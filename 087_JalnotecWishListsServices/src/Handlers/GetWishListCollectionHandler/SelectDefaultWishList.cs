/*
 * Keeps only the most recently modified wish list when the settings disallow multiple lists and
 * the loaded collection holds more than one.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.SystemSettings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler
{
  [DependencyName("SelectDefaultWishList")]
  public sealed class SelectDefaultWishList : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
  {
    private WishlistsSettings wishlistsSettings;

    public SelectDefaultWishList(WishlistsSettings wishlistsSettings) => this.wishlistsSettings = wishlistsSettings;

    public override int Order => 900;

    public override GetWishListCollectionResult Execute(
      IUnitOfWork unitOfWork,
      GetWishListCollectionParameter parameter,
      GetWishListCollectionResult result)
    {
      // When multiple lists are allowed, or when zero or one list is loaded, the collection passes
      // through unchanged.
      if (!this.wishlistsSettings.AllowMultiple && result.WishLists.Count > 1)
      {
        // Lists modified at 09:00, 11:00 and 10:00 leave only the 11:00 one; on a tie the ordering
        // is stable, so the first of the tied lists in query order wins.
        WishList wishList = result.WishLists.OrderByDescending<WishList, System.DateTimeOffset>((Func<WishList, System.DateTimeOffset>) (o => o.ModifiedOn)).First<WishList>();
        result.WishLists = new List<WishList>()
        {
          wishList
        };
      }
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
