/*
 * Builds the lines of a dynamic wish list from a rules engine rather than from stored lines. It
 * first loads the list without tracking, and only if the list is a dynamic, global list shared
 * with all customer users and reachable by the current user. Any other list goes to the next
 * handler. Otherwise the engine's product query is optionally filtered by the search text, sorted
 * and paged. Each product on the page becomes an unsaved WishListProduct, and the wish list
 * pipeline turns those into line results.
 */
namespace Jalnotec.WishLists.Services.Handlers.GetWishListLineCollectionHandler
{
	using System;
	using System.Linq;

	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Plugins.RulesEngine;
	using Jalnotec.Core.Services;
	using Jalnotec.Core.Services.Handlers;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;
	using Jalnotec.WishLists.Services.Pipelines;
	using Jalnotec.WishLists.Services.Pipelines.Parameters;
	using Jalnotec.WishLists.Services.Parameters;
	using Jalnotec.WishLists.Services.Results;

	[DependencyName("GetDynamicWishListProducts")]
	public sealed class GetDynamicWishListProducts : HandlerBase<GetWishListLineCollectionParameter, GetWishListLineCollectionResult>
	{
		private readonly IWishListPipeline wishListPipeline;
		private readonly IDynamicWishListRulesEngine dynamicWishListRulesEngine;

		public GetDynamicWishListProducts(IWishListPipeline wishListPipeline, IDynamicWishListRulesEngine dynamicWishListRulesEngine)
		{
			this.wishListPipeline = wishListPipeline;
			this.dynamicWishListRulesEngine = dynamicWishListRulesEngine;
		}

		public override int Order => 530;

		public override GetWishListLineCollectionResult Execute(
			IUnitOfWork unitOfWork,
			GetWishListLineCollectionParameter parameter,
			GetWishListLineCollectionResult result)
		{
			// Rule clauses are included so their dates can be read below without another load. The
			// list matches only when one of its global customers has a user profile whose Id
			// equals the current result's user profile Id.
			var dynamicWishList = unitOfWork.GetRepository<WishList>()
				.GetTableAsNoTracking()
				.Include(o => o.RuleManager.RuleClauses)
				.FirstOrDefault(o => o.Id == parameter.WishListId &&
										o.IsDynamic &&
										o.ShareOption == "AllCustomerUsers" &&
										o.IsGlobal &&
										o.GlobalCustomers.Any(c => c.UserProfiles.Any(u => u.Id == result.UserProfileDto.Id)));
			// Lists that fail any condition, including non-dynamic ones, are left for later
			// handlers.
			if (dynamicWishList is null)
			{
				return NextHandler.Execute(unitOfWork, parameter, result);
			}

			var products = this.dynamicWishListRulesEngine.Prepare(dynamicWishList);
			// A blank query skips filtering, so every product from the rules engine stays.
			if (parameter.Query.IsNotBlank())
			{
				var translationProperties = unitOfWork.GetRepository<TranslationProperty>().GetTable();
				var currentLanguageId = SiteContext.Current.LanguageDto.Id;

				// This is a left join to the ShortDescription translation in the current language.
				// DefaultIfEmpty keeps products that have no translation, so a match on the
				// product's own description, ERP number or manufacturer item still counts.
				products = from p in products
						   from tp in translationProperties.Where(tp
								=> tp.LanguageId == currentLanguageId
								&& tp.ParentTable == "Product"
								&& tp.ParentId == p.Id
								&& tp.Name == "ShortDescription").DefaultIfEmpty()
						   select new
						   {
							   Product = p,
							   TranslationProperty = tp
						   } into o
						   where o.Product != null
								 && (o.Product.ShortDescription.Contains(parameter.Query)
									 || (o.TranslationProperty != null && o.TranslationProperty.TranslatedValue.Contains(parameter.Query))
									 || o.Product.ErpNumber.Contains(parameter.Query)
									 || o.Product.ManufacturerItem.Contains(parameter.Query))
						   select o.Product;
			}

			// Sorting happens before paging so each page is cut from a stable order: SortOrder
			// first, then ShortDescription as a tie-breaker.
			products = ApplyPaging(unitOfWork, parameter, result, products.OrderBy(o => o.SortOrder).ThenBy(o => o.ShortDescription));

			// Both dates are the latest value across all rule clauses. If the list has clauses
			// created on two days, the later day is used. With no clauses, DefaultIfEmpty yields
			// the default value, and a null rule manager or clause set falls to the ?? default.
			var createdOn = dynamicWishList.RuleManager?.RuleClauses?
				.Select(x => x.CreatedOn).DefaultIfEmpty().Max() ?? default(DateTimeOffset);
			var modifiedOn = dynamicWishList.RuleManager?.RuleClauses?
				.Select(x => x.ModifiedOn).DefaultIfEmpty().Max() ?? default(DateTimeOffset);

			// ToArray runs the paged query once. Each line reuses the product Id as its own Id
			// because these lines are never stored.
			var wishListProducts = products.ToArray().Select(o => new WishListProduct
				{
					Id = o.Id,
					ProductId = o.Id,
					Product = o,
					WishListId = dynamicWishList.Id,
					CreatedOn = createdOn,
					ModifiedOn = modifiedOn,
					QtyOrdered = 1
				})
				.ToArray();

			var getWishListLineResult = this.wishListPipeline.CreateGetWishListLineResults(new CreateGetWishListLineResultsParameter(wishListProducts)
				{
					GetHiddenProducts = true
				});

			// A failed line build turns into an error result carrying the pipeline's sub code and
			// message.
			if (getWishListLineResult.ResultCode != ResultCode.Success)
			{
				return
					this.CreateErrorServiceResult<GetWishListLineCollectionResult>(
						result,
						getWishListLineResult.SubCode,
						getWishListLineResult.Message);
			}

			result.GetWishListLineResults = getWishListLineResult.GetWishListLineResults;

			return result;
		}
	}
}
