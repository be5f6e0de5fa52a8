/*
 * Changes the quantity and unit of one wish list line and merges it with another line of the same
 * list that already holds the same product in the target unit. The list is resolved through the
 * get-wish-list handler, and the line must exist and belong to that list. A given quantity must be
 * above zero, and no quantity means 1. When another line already has the same product and the
 * requested unit, that line is deleted and saved at once, and its quantity is added to this one.
 * The result reports the final quantity, the unit and the translated unit name.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers
{
    [DependencyName("UpdateWishListLineHandler")]
    public class UpdateWishListLineHandler : HandlerBase<UpdateWishListLineParameter, UpdateWishListLineResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly ITranslationLocalizer TranslationLocalizer;

        public UpdateWishListLineHandler(IHandlerFactory handlerFactory, ITranslationLocalizer translationLocalizer)
        {
            HandlerFactory = handlerFactory;
            TranslationLocalizer = translationLocalizer;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override UpdateWishListLineResult Execute(
            IUnitOfWork unitOfWork,
            UpdateWishListLineParameter parameter,
            UpdateWishListLineResult result)
        {
            WishListResult execute = this.HandlerFactory.GetHandler<IHandler<GetWishListParameter, WishListResult>>().Execute(unitOfWork, new GetWishListParameter()
            {
                WishListId = new System.Guid?(parameter.WishListId)
            }, new WishListResult());
            if (execute.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateWishListLineResult>(result, execute.SubCode, execute.Message);
            }
            WishListProduct wishListLine = unitOfWork.GetRepository<WishListProduct>().Get(parameter.WishListLineDto.WishListLineId);
            if (wishListLine == null || wishListLine.WishListId != execute.Id)
            {
                return this.CreateErrorServiceResult<UpdateWishListLineResult>(result, SubCode.ItemNotFound, MessageProvider.Current.WishList_Line_NotFound);
            }
            // A null quantity passes this check, because the comparison is false for null and
            // HasValue guards it as well. Example: 0 or -1 fail with a minimum quantity error
            // before the line has been changed.
            if (parameter.WishListLineDto.Qty <= new decimal() && parameter.WishListLineDto.Qty.HasValue)
            {
                return this.CreateErrorServiceResult<UpdateWishListLineResult>(result, SubCode.OrderMinQtyRequired, MessageProvider.Current.Quantity_Too_Small);
            }
            wishListLine.QtyOrdered = parameter.WishListLineDto.Qty.HasValue ? parameter.WishListLineDto.Qty.GetValueOrDefault() : new decimal(1);
            // Searches the line results returned by the get handler for a different line with the
            // same product and the requested unit; the current line is excluded by its id.
            WishListLineResult wishListLineResult = execute.WishListLineResults.FirstOrDefault<WishListLineResult>(wl =>
            {
                if (wl.ProductDto.Id == wishListLine.Product.Id && wl.UnitOfMeasure == parameter.WishListLineDto.UnitOfMeasure)
                {
                    return wl.LineId != wishListLine.Id;
                }
                return false;
            });
            if (wishListLineResult != null)
            {
                WishListProduct wishListProduct = unitOfWork.GetRepository<WishListProduct>().Get(wishListLineResult.LineId);
                unitOfWork.GetRepository<WishListProduct>().Delete(wishListProduct);
                // Save runs right after the delete, before this line's new quantity and unit are
                // set, so the removal is written on its own.
                unitOfWork.Save();
                // The duplicate's quantity is added to the line's new quantity (1 when none was requested).
                // Example: duplicate 3 and requested 2 give 5.
                wishListLine.QtyOrdered = wishListProduct.QtyOrdered + wishListLine.QtyOrdered;
            }
            // A null unit keeps the line's current unit.
            wishListLine.UnitOfMeasure = parameter.WishListLineDto.UnitOfMeasure ?? wishListLine.UnitOfMeasure;
            result.Quantity = wishListLine.QtyOrdered;
            result.UnitOfMeasure = wishListLine.UnitOfMeasure;
            // The display name is a translation of the unit code taken from the unit dictionary.
            result.UnitOfMeasureDisplay = TranslationLocalizer.Translate(TranslationDictionarySource.Unit, wishListLine.UnitOfMeasure);
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
