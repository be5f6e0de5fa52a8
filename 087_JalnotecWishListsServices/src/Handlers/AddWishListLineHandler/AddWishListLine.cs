/*
 * Adds one product to a wish list or updates the matching line, using the list from GetWishList
 * and the product from GetProduct that earlier handlers placed on the result. A line matches on
 * list, product and unit of measure. A matching line gets its quantity replaced or increased
 * according to CartSettings.ReplaceOnAdd; otherwise a new line is inserted at the end of the sort
 * order. The list's modifier and modification time are updated in both cases.
 */
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListLineHandler
{
  [DependencyName("AddWishListLine")]
  public sealed class AddWishListLine : HandlerBase<AddWishListLineParameter, AddWishListLineResult>
  {
    private CartSettings cartSettings;

    public AddWishListLine(CartSettings cartSettings) => this.cartSettings = cartSettings;

    public override int Order => 700;

    public override AddWishListLineResult Execute(
      IUnitOfWork unitOfWork,
      AddWishListLineParameter parameter,
      AddWishListLineResult result)
    {
      // Either the signed-in or the remembered profile must be present, because Id is read without
      // a null check.
      System.Guid id = (SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto).Id;
      if (!result.WishList.AllowEdit)
      {
        System.Nullable<System.Guid> userProfileId = result.WishList.UserProfileId;
        System.Guid guid = id;
        // A list that disallows edits can be changed only by its owner; a null UserProfileId
        // counts as not owned and yields Forbidden.
        if ((userProfileId.HasValue ? (userProfileId.GetValueOrDefault() != guid ? 1 : 0) : 1) != 0)
          return this.CreateErrorServiceResult<AddWishListLineResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
      }
      bool replaceOnAdd = this.cartSettings.ReplaceOnAdd;
      IRepository<WishListProduct> repository = unitOfWork.GetRepository<WishListProduct>();
      WishListProduct wishListProduct1 = repository.GetTable().FirstOrDefault<WishListProduct>((System.Linq.Expressions.Expression<System.Func<WishListProduct, bool>>) (o => o.WishListId == parameter.WishListId && o.ProductId == result.ProductDto.Id && o.UnitOfMeasure == parameter.UnitOfMeasure));
      // A missing quantity means 1.
      decimal num = parameter.Qty ?? 1M;
      if (wishListProduct1 == null)
      {
        WishListProduct wishListProduct2 = repository.Create();
        wishListProduct2.WishList = result.WishList;
        wishListProduct2.ProductId = result.ProductDto.Id;
        wishListProduct2.Product = unitOfWork.GetRepository<Product>().Get(result.ProductDto.Id);
        wishListProduct2.UnitOfMeasure = parameter.UnitOfMeasure;
        wishListProduct2.QtyOrdered = num;
        wishListProduct2.CreatedByUserProfileId = new System.Guid?(id);
        // New lines go after the current highest SortOrder: orders 1, 2 and 5 give 6, and an empty
        // list (where Max is null) gives 1.
        wishListProduct2.SortOrder = repository.GetTable().Where<WishListProduct>((System.Linq.Expressions.Expression<System.Func<WishListProduct, bool>>) (o => o.WishListId == parameter.WishListId)).Select<WishListProduct, int?>((System.Linq.Expressions.Expression<System.Func<WishListProduct, int?>>) (i => i.SortOrder)).Max<int?>().GetValueOrDefault() + 1;
        repository.Insert(wishListProduct2);
        wishListProduct1 = wishListProduct2;
      }
      else
      {
        wishListProduct1.UnitOfMeasure = parameter.UnitOfMeasure;
        // With ReplaceOnAdd, an existing quantity of 3 plus an add of 2 becomes 2; without it, the
        // result is 5.
        wishListProduct1.QtyOrdered = replaceOnAdd ? num : wishListProduct1.QtyOrdered + num;
      }
      result.WishListLine = wishListProduct1;
      result.WishList.ModifiedByUserProfileId = new System.Guid?(id);
      ((EntityBase) result.WishList).ModifiedOn = DateTimeProvider.Current.Now;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
