/*
 * Updates one list line through three handlers that share an UpdateWishListLineResult.
 * UpdateWishListLine loads the list and the line, checks edit rights and applies the changed
 * fields, flagging a sort order change on the parameter. CreateGetWishListLineResult builds the
 * returned line view and unit display. ReorderWishListLines, only when flagged, saves, shifts the
 * other lines' sort orders in SQL, then renumbers the list. ReorderLines and OldSortOrder are set
 * on the parameter by the first handler and read by the last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Pipelines;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.UpdateWishListLineHandler
{
	/// <summary>
	/// Loads the list (the caller's, when it passes one) and its line, and sets the line's quantity,
	/// unit, notes and sort order; a new sort order has the lines reordered at 850. Written from the
	/// steps after it and the line removal's steps (no file held the chain's first steps).
	/// </summary>
	[DependencyName("UpdateWishListLine")]
	public sealed class UpdateWishListLine : HandlerBase<UpdateWishListLineParameter, UpdateWishListLineResult>
	{
		private readonly IWishListService wishListService;

		public UpdateWishListLine(IWishListService wishListService)
		{
			this.wishListService = wishListService;
		}

		public override int Order { get; } = 500;

		public override UpdateWishListLineResult Execute(IUnitOfWork unitOfWork, UpdateWishListLineParameter parameter, UpdateWishListLineResult result)
		{
			// A caller that already holds the list, such as the line collection update, passes it
			// in and skips the load. Otherwise the list is loaded without its lines, since only
			// this one line is needed.
			result.GetWishListResult = parameter.GetWishListResult ?? this.wishListService.GetWishList(new GetWishListParameter { WishListId = parameter.WishListId, ExcludeListLines = true });
			if (result.GetWishListResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult(result, result.GetWishListResult.SubCode, result.GetWishListResult.Message);
			}

			var wishList = result.GetWishListResult.WishList;
			// The line must exist and belong to the loaded list; a line id from another list is
			// reported as not found.
			result.WishListLine = unitOfWork.GetRepository<WishListProduct>().Get(parameter.WishListLineId);
			if (result.WishListLine == null || result.WishListLine.WishListId != wishList.Id)
			{
				return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Lists_Line_NotFound);
			}

			// As the line's removal: the list allows editing or the caller owns it.
			var userProfileId = (SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto).Id;
			if (!wishList.AllowEdit && wishList.UserProfileId != userProfileId)
			{
				return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
			}

			// A null field keeps its stored value, so a caller can send only the quantity.
			result.WishListLine.QtyOrdered = parameter.Qty ?? result.WishListLine.QtyOrdered;
			result.WishListLine.UnitOfMeasure = parameter.UnitOfMeasure ?? result.WishListLine.UnitOfMeasure;
			result.WishListLine.Notes = parameter.Notes ?? result.WishListLine.Notes;
			// A sort order of zero or less means unchanged. Moving a line from 2 to 5 sets
			// ReorderLines, keeps 2 in OldSortOrder and stores 5 on the line.
			if (parameter.SortOrder > 0 && parameter.SortOrder != result.WishListLine.SortOrder)
			{
				parameter.ReorderLines = true;
				parameter.OldSortOrder = result.WishListLine.SortOrder;
				result.WishListLine.SortOrder = parameter.SortOrder;
			}

			// Every accepted update stamps the list as modified by the caller.
			wishList.ModifiedByUserProfileId = userProfileId;
			wishList.ModifiedOn = DateTimeProvider.Current.Now;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("CreateGetWishListLineResult")]
	public sealed class CreateGetWishListLineResult : HandlerBase<UpdateWishListLineParameter, UpdateWishListLineResult>
	{
		private readonly IWishListPipeline wishListPipeline;
		private readonly ITranslationLocalizer translationLocalizer;

		public CreateGetWishListLineResult(IWishListPipeline wishListPipeline, ITranslationLocalizer translationLocalizer)
		{
			this.wishListPipeline = wishListPipeline;
			this.translationLocalizer = translationLocalizer;
		}

		public override int Order { get; } = 800;

		public override UpdateWishListLineResult Execute(IUnitOfWork unitOfWork, UpdateWishListLineParameter parameter, UpdateWishListLineResult result)
		{
			var createGetWishListLineResultPipeline = this.wishListPipeline;
			// The single line is wrapped in a list for the collection pipeline, and its quantity
			// is given keyed by its id. Products passed in by a collection update are reused.
			var createGetWishListLineResultParameter = new CreateGetWishListLineResultsParameter(
				new List<WishListProduct>
				{
					result.WishListLine
				})
				{
					GetProductCollectionResult = parameter.GetProductCollectionResult,
					ChangedSharedListLinesQuantities = new Dictionary<Guid, decimal>
					{
						[result.WishListLine.Id] = result.WishListLine.QtyOrdered
					}
				};

			var serviceResult = createGetWishListLineResultPipeline.CreateGetWishListLineResults(createGetWishListLineResultParameter);
			if (serviceResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult(result, serviceResult.SubCode, serviceResult.Message);
			}

			// Only one line was passed, so the first view is this line's. Quantity and unit come
			// from the entity, and the unit is also translated for display.
			result.GetWishListLineResult = serviceResult.GetWishListLineResults.FirstOrDefault();
			result.Quantity = result.WishListLine.QtyOrdered;
			result.UnitOfMeasure = result.WishListLine.UnitOfMeasure;
			result.UnitOfMeasureDisplay = this.translationLocalizer.Translate(TranslationDictionarySource.UnitOfMeasure, result.WishListLine.UnitOfMeasure);

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("ReorderWishListLines")]
	public sealed class ReorderWishListLines : HandlerBase<UpdateWishListLineParameter, UpdateWishListLineResult>
	{
		public override int Order { get; } = 850;

		public override UpdateWishListLineResult Execute(IUnitOfWork unitOfWork, UpdateWishListLineParameter parameter, UpdateWishListLineResult result)
		{
			if (!parameter.ReorderLines)
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			// Saving first writes the moved line's new sort order to the table, so the raw SQL
			// below sees it.
			unitOfWork.Save();

			var sqlParameters = new System.Collections.ObjectModel.Collection<IDbDataParameter>
			{
				new System.Data.SqlClient.SqlParameter("wishListId", parameter.WishListId),
				new System.Data.SqlClient.SqlParameter("id", result.WishListLine.Id),
				new System.Data.SqlClient.SqlParameter("oldSortOrder", parameter.OldSortOrder),
				new System.Data.SqlClient.SqlParameter("newSortOrder", result.WishListLine.SortOrder)
			};

			// When a line moves down from 2 to 5, the lines at 3 to 5 drop by one to become 2 to
			// 4, and the moved line takes 5. When a line moves up from 5 to 2, the lines at 2 to 4
			// rise to 3 to 5. The Id <> @id filter leaves the moved line out.
			if (parameter.OldSortOrder < result.WishListLine.SortOrder)
			{
				unitOfWork.DataProvider.SqlExecuteNonQuery(@"UPDATE WishListProduct
                        SET SortOrder = SortOrder - 1
                        WHERE SortOrder > @oldSortOrder
                            AND SortOrder <= @newSortOrder
                            AND Id <> @id
                            AND WishListId = @wishListId", sqlParameters);
			}
			else
			{
				unitOfWork.DataProvider.SqlExecuteNonQuery(@"UPDATE WishListProduct
                        SET SortOrder = SortOrder + 1
                        WHERE SortOrder < @oldSortOrder
                            AND SortOrder >= @newSortOrder
                            AND Id <> @id
                            AND WishListId = @wishListId", sqlParameters);
			}

			// Closes gaps and duplicates left by the shifts: sort orders 1, 3, 3, 7 become 1, 2,
			// 3, 4. Ties keep whatever order ROW_NUMBER gives them. PostgreSQL updates no CTE: its
			// statement numbers the rows in a subquery.
			unitOfWork.DataProvider.SqlExecuteNonQuery(!DbConnectionFactory.IsSqlServer ? "UPDATE WishListProduct SET SortOrder = n.RowNumber FROM (SELECT Id, ROW_NUMBER() OVER (ORDER BY SortOrder) AS RowNumber FROM WishListProduct WHERE WishListId = @wishListId) n WHERE WishListProduct.Id = n.Id" : @"WITH cte AS
                    (
                        SELECT *, ROW_NUMBER() OVER (ORDER BY SortOrder) AS RowNumber
                        FROM WishListProduct
                        WHERE WishListId = @wishListId
                    )
                    UPDATE cte SET SortOrder = RowNumber", new System.Collections.ObjectModel.Collection<IDbDataParameter>
			{
				new System.Data.SqlClient.SqlParameter("wishListId", parameter.WishListId)
			});

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
