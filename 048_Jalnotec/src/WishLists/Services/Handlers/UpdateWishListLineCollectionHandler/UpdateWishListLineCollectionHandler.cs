/*
 * Changes the quantities of several lines of one list. GetWishList loads the list, narrowed to the
 * lines named in ChangedSharedListLinesQuantities when any are given. UpdateWishListLinesQuantity
 * then updates each named line through the wish list service, swaps each loaded line result for
 * the updated one and collects the update results. The quantity handler works only on lines the
 * first handler loaded, which is why the ids are passed to the load.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.UpdateWishListLineCollectionHandler
{
	[DependencyName("GetWishList")]
	public sealed class GetWishList : HandlerBase<UpdateWishListLineCollectionParameter, UpdateWishListLineCollectionResult>
	{
		private readonly IWishListService wishListService;

		public GetWishList(IWishListService wishListService)
		{
			this.wishListService = wishListService;
		}

		public override int Order { get; } = 500;

		public override UpdateWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, UpdateWishListLineCollectionParameter parameter, UpdateWishListLineCollectionResult result)
		{
			Guid[] wishListLineIds = null;

			// With no changes, wishListLineIds stays null and no line ids are passed to the load.
			if (parameter.ChangedSharedListLinesQuantities?.Any() == true)
			{
				wishListLineIds = parameter.ChangedSharedListLinesQuantities.Select(o => o.Key).ToArray();	
			}

			var getWishListResult = this.wishListService.GetWishList(new GetWishListParameter
			{
				WishListId = parameter.WishListId,
				WishListLineIds = wishListLineIds
			});

			if (getWishListResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult(result, getWishListResult.SubCode, getWishListResult.Message);
			}

			result.GetWishListResult = getWishListResult;
			result.GetProductCollectionResult = getWishListResult.GetProductCollectionResult;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("UpdateWishListLinesQuantity")]
	public sealed class UpdateWishListLinesQuantity : HandlerBase<UpdateWishListLineCollectionParameter, UpdateWishListLineCollectionResult>
	{
		private readonly IWishListService wishListService;

		public UpdateWishListLinesQuantity(IWishListService wishListService)
		{
			this.wishListService = wishListService;
		}

		public override int Order { get; } = 600;

		public override UpdateWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, UpdateWishListLineCollectionParameter parameter, UpdateWishListLineCollectionResult result)
		{
			// Without changes the handler does nothing, and IncludeListLines is not copied to the
			// result.
			if (parameter.ChangedSharedListLinesQuantities == null || !parameter.ChangedSharedListLinesQuantities.Any())
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}
			
			result.IncludeListLines = parameter.IncludeListLines;

			var wishListLines = result.GetWishListResult.GetWishListLineResults.ToList();
			// The loaded line count must equal the requested count; three ids with only two loaded
			// lines fail as not found.
			if (wishListLines.Count != parameter.ChangedSharedListLinesQuantities.Count)
			{
				return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Lists_Line_NotFound);
			}

			foreach (var changedListLineQty in parameter.ChangedSharedListLinesQuantities)
			{
				var oldWishListLine = wishListLines.FirstOrDefault(o => o.LineId == changedListLineQty.Key);
				// An id with no loaded line is skipped without error.
				if (oldWishListLine == null)
				{
					continue;
				}
				
				// Notes, product, sort order and unit are sent again from the loaded line so that
				// only the quantity changes. Passing the loaded list lets UpdateWishListLine skip
				// its own list load.
				var updateWishListLineResult = this.wishListService.UpdateWishListLine(new UpdateWishListLineParameter(parameter.WishListId, changedListLineQty.Key)
				{
					Notes = oldWishListLine.Notes,
					ProductId = oldWishListLine.ProductDto.Id,
					Qty = changedListLineQty.Value,
					SortOrder = oldWishListLine.SortOrder,
					UnitOfMeasure = oldWishListLine.UnitOfMeasure,
					GetWishListResult = result.GetWishListResult,
					GetProductCollectionResult = result.GetProductCollectionResult
				});

				// The first failed line stops the loop, and the update results of earlier lines
				// stay collected.
				if (updateWishListLineResult.ResultCode != ResultCode.Success)
				{
					return this.CreateErrorServiceResult(result, updateWishListLineResult.SubCode, updateWishListLineResult.Message);
				}

				// The index found in the copy also fits the result list, because the copy was
				// built from it in the same order.
				var index = wishListLines.FindIndex(o => o.LineId == updateWishListLineResult.GetWishListLineResult.LineId);
				if (index != -1)
				{
					result.GetWishListResult.GetWishListLineResults[index] = updateWishListLineResult.GetWishListLineResult;
				}

				result.UpdateWishListLineResultCollection.Add(updateWishListLineResult);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
