/*
 * Runs at Order 900. It sends each submitted line change through the service's single-line update
 * and swaps the refreshed line result into the list result, so later handlers see current line
 * data. A null or empty collection skips the step. The first failing line stops the loop and
 * returns its error; lines before it have already gone through the service.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using System.Linq;

namespace Jalnotec.WishLists.Services.Handlers.UpdateWishListHandler
{
  [DependencyName("UpdateWishListLines")]
  public sealed class UpdateWishListLines : HandlerBase<UpdateWishListParameter, UpdateWishListResult>
  {
    private IWishListService wishListService;

    public UpdateWishListLines(IWishListService wishListService) => this.wishListService = wishListService;

    public override int Order => 900;

    public override UpdateWishListResult Execute(IUnitOfWork unitOfWork, UpdateWishListParameter parameter, UpdateWishListResult result)
    {
      if (parameter.WishListLineCollection.IsNullOrEmpty())
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      foreach (WebApi.V1.ApiModels.WishListLineModel wishListLine in parameter.WishListLineCollection)
      {
        // The list and product results loaded earlier in the chain are passed along with the
        // line's own fields.
        UpdateWishListLineResult wishListLineResult = this.wishListService.UpdateWishListLine(new UpdateWishListLineParameter(parameter.WishListId, wishListLine.Id)
        {
          Notes = wishListLine.Notes,
          ProductId = wishListLine.ProductId,
          Qty = wishListLine.QtyOrdered,
          SortOrder = wishListLine.SortOrder,
          UnitOfMeasure = wishListLine.UnitOfMeasure,
          GetWishListResult = result.GetWishListResult,
          GetProductCollectionResult = result.GetProductCollectionResult
        });
        // The error is returned without calling the next handler, and lines after the failing one
        // are not processed.
        if (wishListLineResult.ResultCode != ResultCode.Success)
          return this.CreateErrorServiceResult<UpdateWishListResult>(result, wishListLineResult.SubCode, wishListLineResult.Message);
        // The LineId match is searched in a copy made by ToList. That copy keeps the same order,
        // so the index is valid for the original list.
        int index = result.GetWishListResult.GetWishListLineResults.ToList().FindIndex(o => o.LineId == wishListLineResult.GetWishListLineResult.LineId);
        // An index of -1 means the line is not among the loaded line results, and those results
        // are left unchanged.
        if (index != -1)
          result.GetWishListResult.GetWishListLineResults[index] = wishListLineResult.GetWishListLineResult;
      }
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
