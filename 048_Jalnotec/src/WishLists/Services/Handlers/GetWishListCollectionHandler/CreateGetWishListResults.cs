/*
 * Builds the per-list results for a wish-list collection request and, when lines are asked for,
 * fills in each list's products and line results before passing on to the next handler. Each list
 * in result.WishLists first goes through the pipeline's CreateGetWishListResult. Stored lists then
 * take their lines from a single query or from their own WishListProducts, while dynamic lists get
 * lines made from the products their rules engine prepares. All lines, optionally narrowed to
 * WishListLineIds, go through one CreateGetWishListLineResults call, and its line results are
 * split back to the lists by line Id. A pipeline failure returns an error result at once and skips
 * the next handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Pipelines;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler
{
    [DependencyName(nameof(CreateGetWishListResults))]
    public sealed class CreateGetWishListResults : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
    {
        /// <summary>
        /// Lazy, so the product utilities are only resolved on first use of Value, which happens
        /// only when hidden products are being filtered out.
        /// </summary>
        private readonly Lazy<IProductUtilities> productUtilities;
        private readonly IWishListPipeline wishListPipeline;
        private readonly IDynamicWishListRulesEngine dynamicWishListRulesEngine;

        public CreateGetWishListResults(Lazy<IProductUtilities> productUtilities, IWishListPipeline wishListPipeline, IDynamicWishListRulesEngine dynamicWishListRulesEngine)
        {
            this.productUtilities = productUtilities;
            this.wishListPipeline = wishListPipeline;
            this.dynamicWishListRulesEngine = dynamicWishListRulesEngine;
        }

        /// <summary>
        /// Position of this step in the handler chain's ordering.
        /// </summary>
        public override int Order =>
            1100;

        public override GetWishListCollectionResult Execute(IUnitOfWork unitOfWork, GetWishListCollectionParameter parameter, GetWishListCollectionResult result)
        {
            foreach (var wishList in result.WishLists)
            {
                var createGetWishListResultResult = this.wishListPipeline.CreateGetWishListResult(new CreateGetWishListResultParameter(wishList)
                {
                    Top3Products = parameter.Top3Products,
                    GetWishListTags = parameter.GetWishListTags,
                    GetHidden = parameter.GetHidden,
                    GetFavorite = parameter.GetFavorite
                });
                // The first failing list stops the loop; lists already added stay in
                // GetWishListResults, and NextHandler is not called.
                if (createGetWishListResultResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, createGetWishListResultResult.SubCode, createGetWishListResultResult.Message);
                }

                result.GetWishListResults.Add(createGetWishListResultResult.GetWishListResult);
            }

            // Without lines, only the list results are built and the chain continues.
            if (!parameter.IncludeWishListLines)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var mostRecent3WishlistProducts = default(IList<WishListProduct>);
            var customWishListPreviewMap = default(Dictionary<Guid, List<Product>>);
            if (parameter.Top3Products)
            {
                // Ids of the lists that are not dynamic, so only stored lists are read from the
                // WishListProduct table in one query; the grouping below runs in memory after
                // AsEnumerable.
                var dynamicWishListIds = result.GetWishListResults.Where(o => !o.IsDynamic)
                    .Select(o => o.Id)
                    .ToList();
                var groupedTopWishListProducts = unitOfWork.GetRepository<WishListProduct>()
                    .GetTableAsNoTracking()
                    .Include(o => o.Product)
                    .WhereContains(o => o.WishListId, dynamicWishListIds)
                    .Include(o => o.CreatedByUserProfile)
                    .AsEnumerable()
                    .GroupBy(o => o.WishListId);
                // Keeps at most three lines per list. In "mostRecent" mode the three are chosen by
                // latest CreatedOn, and are then re-sorted by CreatedOn further
                // down.
                mostRecent3WishlistProducts = parameter.WishListLinesSort == "mostRecent"
                    ? groupedTopWishListProducts
                        .SelectMany(o => o.OrderByDescending(p => p.CreatedOn)
                            .Take(3))
                        .ToList()
                    : groupedTopWishListProducts
                        .SelectMany(o => o.OrderBy(p => p.SortOrder)
                            .Take(3))
                        .ToList();

                // Dynamic lists get their three-product preview from the rules engine instead,
                // keyed by list Id.
                customWishListPreviewMap = result.GetWishListResults.Where(o => o.IsDynamic)
                    .Select(o => o.WishList)
                    .ToDictionary(o => o.Id, o => this.dynamicWishListRulesEngine.Prepare(o)
                        .Take(3)
                        .ToList());
            }

            foreach (var getWishListResult in result.GetWishListResults)
            {
                var getProductCollectionResults = default(List<Product>);
                // The map holds only dynamic lists, so a hit means a dynamic list with a ready
                // preview. A dynamic list with no entry (Top3Products off) still enters this
                // branch with a null product list. When the map is null, the comparison with true
                // is false.
                if ((customWishListPreviewMap?.TryGetValue(getWishListResult.Id, out getProductCollectionResults) == true) ||
                    getWishListResult.IsDynamic)
                {
                    if (getProductCollectionResults == null)
                    {
                        // Whole dynamic list, capped at 500 products.
                        getProductCollectionResults = this.dynamicWishListRulesEngine.Prepare(getWishListResult.WishList)
                            .Take(500)
                            .ToList();
                    }

                    // Filtering runs after the Take, so a preview can show fewer than three
                    // products: for example, 3 prepared with 1 inactive yields 2.
                    if (!parameter.GetHiddenProducts)
                    {
                        getProductCollectionResults = getProductCollectionResults
                            .Where(o => this.productUtilities.Value.IsActive(o) && this.productUtilities.Value.IsVisible(o, true))
                            .ToList();
                    }

                    // Line dates are taken from the list's rule clauses as the latest CreatedOn
                    // and ModifiedOn. With no RuleManager or RuleClauses, the null chain falls
                    // back to DateTimeOffset.MinValue; empty clauses give default, which is the
                    // same value.
                    var createdOn = getWishListResult.WishList.RuleManager?.RuleClauses?.Select(x => x.CreatedOn)
                        .DefaultIfEmpty()
                        .Max() ?? DateTimeOffset.MinValue;
                    var modifiedOn = getWishListResult.WishList.RuleManager?.RuleClauses?.Select(x => x.ModifiedOn)
                        .DefaultIfEmpty()
                        .Max() ?? DateTimeOffset.MinValue;
                    // Each product becomes an unsaved line whose Id is the product Id, so later
                    // matching by LineId uses product Ids for dynamic lists; the quantity is one.
                    getWishListResult.WishListProducts = getProductCollectionResults.Select(o => new WishListProduct
                        {
                            Id = o.Id,
                            ProductId = o.Id,
                            Product = o,
                            WishListId = getWishListResult.Id,
                            CreatedOn = createdOn,
                            ModifiedOn = modifiedOn,
                            QtyOrdered = decimal.One
                        })
                        .ToList();

                    getWishListResult.HasAnyLines = getWishListResult.WishListProducts.Any();
                }
                else
                {
                    // With Top3Products on, stored lists use the preloaded lines, at most three
                    // per list. For example, lines created on days 1 to 4 in mostRecent mode keep
                    // days 4, 3 and 2. Otherwise a list uses all of its own lines.
                    var wishListProducts = parameter.Top3Products && mostRecent3WishlistProducts != null
                        ? mostRecent3WishlistProducts.Where(o => o.WishListId == getWishListResult.Id)
                        : getWishListResult.WishList.WishListProducts;

                    if (!parameter.GetHiddenProducts)
                    {
                        wishListProducts = wishListProducts.Where(o => this.productUtilities.Value.IsActive(o.Product))
                            .Where(o => this.productUtilities.Value.IsVisible(o.Product, true));
                    }

                    // Any sort value other than "mostRecent" falls back to ascending SortOrder.
                    wishListProducts = parameter.WishListLinesSort == "mostRecent"
                        ? wishListProducts.OrderByDescending(o => o.CreatedOn)
                        : wishListProducts.OrderBy(o => o.SortOrder);

                    getWishListResult.WishListProducts = wishListProducts.ToList();

                    getWishListResult.HasAnyLines = getWishListResult.WishListProducts.Any();
                }
            }

            // When WishListLineIds is given, only those lines get line results; the lists still
            // keep all their WishListProducts.
            var wishListLines = parameter.WishListLineIds != null
                ? result.GetWishListResults.SelectMany(o => o.WishListProducts)
                    .Where(o => parameter.WishListLineIds.Contains(o.Id))
                    .ToList()
                : result.GetWishListResults.SelectMany(o => o.WishListProducts)
                    .ToList();
            var createGetWishListLineResultsResult = this.wishListPipeline.CreateGetWishListLineResults(new CreateGetWishListLineResultsParameter(wishListLines)
            {
                GetHiddenProducts = parameter.GetHiddenProducts,
                Top3Products = parameter.Top3Products
            });
            if (createGetWishListLineResultsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, createGetWishListLineResultsResult.SubCode, createGetWishListLineResultsResult.Message);
            }

            // The combined product collection result covers the lines of all lists, so it is
            // attached only when exactly one list is returned.
            if (result.GetWishListResults.Count == 1)
            {
                result.GetWishListResults.First().GetProductCollectionResult = createGetWishListLineResultsResult.GetProductCollectionResult;
            }

            foreach (var getWishListResult in result.GetWishListResults)
            {
                // Each list receives the line results whose LineId is among its own line Ids;
                // lines excluded by WishListLineIds get none.
                var wishlistLineIds = getWishListResult.WishListProducts.Select(o => o.Id);
                getWishListResult.GetWishListLineResults = createGetWishListLineResultsResult.GetWishListLineResults
                    .Where(o => wishlistLineIds.Contains(o.LineId))
                    .ToList();
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
