/*
 * Narrows the result's VMI bin query to active bins that match the request, then passes the result
 * to the next handler. Most steps only add deferred Where clauses. The text-filter and visibility
 * branches first load product ids into memory. They ask the product search provider which products
 * are visible or match the filter, and feed those id lists back into the query. Each filter stacks
 * on the previous one, so a bin must pass every filter that applies.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetVmiBinCollectionHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetVmiBinCollectionParameter, GetVmiBinCollectionResult>
    {
        private readonly IProductSearchProvider productSearchProvider;

        public ApplyFiltering(IProductSearchProvider productSearchProvider)
        {
            this.productSearchProvider = productSearchProvider;
        }

        public override int Order => 600;

        public override GetVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiBinCollectionParameter parameter, GetVmiBinCollectionResult result)
        {
            // Applied first, so every later projection and visibility lookup sees only active
            // bins.
            result.VmiBinQuery = result.VmiBinQuery.Where(o => o.IsActive);

            // Explicit bin ids take precedence. When any are given, VmiLocationId is ignored
            // entirely.
            if (parameter.VmiBinIds.Any())
            {
                result.VmiBinQuery = result.VmiBinQuery.WhereContains(o => o.Id, parameter.VmiBinIds);
            }
            else
            {
                result.VmiBinQuery = result.VmiBinQuery.Where(o => o.VmiLocationId == parameter.VmiLocationId);
            }

            if (parameter.Filter.IsNotBlank())
            {
                // Runs the query now, because the search provider works on in-memory id lists
                // rather than on the query.
                var projectedYVmiBins = result.VmiBinQuery.Select(o => new
                {
                    o.Product.StyleParentId,
                    o.ProductId
                }).ToArray();

                // A variant is represented by its style parent. Bins for variants A and B of
                // parent P plus a plain product Q give the ids {P, Q}.
                var productIds = projectedYVmiBins
                    .Select(o => o.StyleParentId ?? o.ProductId)
                    .Distinct();
                // A null answer is treated as no visible products, so the text search gets an
                // empty id list and a page size of zero.
                var visibleProductIds = this.productSearchProvider.GetVisibleProducts(productIds.ToList()) ?? new System.Collections.Generic.List<System.Guid>();
                // PageSize equals the number of visible ids so that every match fits in one page.
                // VariantProductIds maps each parent to the variants stocked in these bins, for
                // example P -> {A, B}.
                var searchResult = this.productSearchProvider.GetSearchResults(
                    new ProductSearchParameter
                    {
                        SearchCriteria = parameter.Filter,
                        ProductIds = visibleProductIds,
                        PageSize = visibleProductIds.Count,
                        VariantProductIds = projectedYVmiBins
                            .Where(o => o.StyleParentId.HasValue)
                            .GroupBy(o => o.StyleParentId.Value, o => o.ProductId)
                            .ToDictionary(o => o.Key, o => new System.Collections.Generic.HashSet<System.Guid>(o.Select(x => x)))
                    });
                var searchProductIds = searchResult.Products.Select(o => o.Id);

                // Bins whose bin number contains the filter text are a second way to match. They
                // still need a visible product or style parent.
                var vmiBinsbyVmiBinNumberQuery = result.VmiBinQuery.Where(o => o.BinNumber.Contains(parameter.Filter));

                var projectedBinVmiBins = vmiBinsbyVmiBinNumberQuery.Select(o => new
                {
                    o.Product.StyleParentId,
                    o.ProductId
                }).ToArray();

                var visibleBinNumberProductIds = this.productSearchProvider.GetVisibleProducts(
                    projectedBinVmiBins
                        .Select(o => o.StyleParentId ?? o.ProductId)
                        .Distinct().ToList());

                // A bin is kept when its own product id is among the search results. It is also
                // kept when its bin number contains the filter and its product or style parent is
                // visible. With no visible bin-number matches, only the search results count.
                result.VmiBinQuery = visibleBinNumberProductIds != null && visibleBinNumberProductIds.Count > 0
                    ? result.VmiBinQuery.Where(
                        o => searchProductIds.Contains(o.ProductId) || (o.BinNumber.Contains(parameter.Filter)
                        && ((visibleBinNumberProductIds.Contains(o.ProductId) || visibleBinNumberProductIds.Contains(o.Product.StyleParentId.Value)))))
                    : result.VmiBinQuery.Where(o => searchProductIds.Contains(o.ProductId));
            }
            else
            {
                // Without a text filter, visibility is checked twice: once for the bins' own
                // products and once for their style parents.
                var productIds = result.VmiBinQuery
                    .Select(o => o.ProductId)
                    .Distinct()
                    .ToList();

                productIds = this.productSearchProvider.GetVisibleProducts(productIds) ?? new System.Collections.Generic.List<System.Guid>();

                var styleParentIds = result.VmiBinQuery
                    .Where(x => x.Product.StyleParentId != null)
                    .Select(o => o.Product.StyleParentId.Value)
                    .Distinct()
                    .ToList();

                // This may be null, and the null-conditional Count then compares as false, so only
                // the product-id check applies.
                System.Collections.Generic.List<System.Guid> visibleStyleParentProductIds = this.productSearchProvider.GetVisibleProducts(styleParentIds);

                result.VmiBinQuery = visibleStyleParentProductIds?.Count > 0
                    ? result.VmiBinQuery.Where(o => productIds.Contains(o.ProductId) || visibleStyleParentProductIds.Contains(o.Product.StyleParentId.Value))
                    : result.VmiBinQuery.Where(o => productIds.Contains(o.ProductId));
            }

            if (parameter.BinNumberFrom.IsNotBlank())
            {
                // Together with the next bound, this forms a string range that includes both ends.
                result.VmiBinQuery = result.VmiBinQuery.Where(o => o.BinNumber.CompareTo(parameter.BinNumberFrom) >= 0);
            }

            if (parameter.BinNumberTo.IsNotBlank())
            {
                result.VmiBinQuery = result.VmiBinQuery.Where(o => o.BinNumber.CompareTo(parameter.BinNumberTo) <= 0);
            }

            if (parameter.PreviousCountFromDate.HasValue)
            {
                var fromDate = parameter.PreviousCountFromDate.Value.Date;
                result.VmiBinQuery = result.VmiBinQuery.Where(o => o.PreviousCountDate >= fromDate);
            }

            if (parameter.PreviousCountToDate.HasValue)
            {
                // The upper date is moved to the start of the following day and compared
                // exclusively, so counts at any time on the To day are included.
                var toDate = parameter.PreviousCountToDate.Value.Date.AddDays(1);
                result.VmiBinQuery = result.VmiBinQuery.Where(o => o.PreviousCountDate < toDate);
            }

            if (parameter.SearchCriteria.IsNotBlank())
            {
                // Requires a current bill-to in the site context. Customer product names only
                // match for that customer.
                var billToId = SiteContext.Current.BillTo.Id;
                var customerProductQuery = unitOfWork.GetRepository<CustomerProduct>().GetTableAsNoTracking();

                // Every comparison is an exact equality, unlike the substring match used for
                // Filter.
                result.VmiBinQuery = result.VmiBinQuery.Where(o =>
                    o.BinNumber == parameter.SearchCriteria ||
                    customerProductQuery.Any(x =>
                        x.ProductId == o.ProductId &&
                        x.CustomerId == billToId &&
                        x.Name == parameter.SearchCriteria) ||
                    o.Product.ErpNumber == parameter.SearchCriteria ||
                    o.Product.Name == parameter.SearchCriteria ||
                    o.Product.ManufacturerItem == parameter.SearchCriteria ||
                    o.Product.Sku == parameter.SearchCriteria ||
                    o.Product.UpcCode == parameter.SearchCriteria ||
                    o.Product.Unspsc == parameter.SearchCriteria);
            }

            if (parameter.IsBelowMinimum)
            {
                // Strictly below: a bin whose last count equals its minimum is not included.
                result.VmiBinQuery = result.VmiBinQuery.Where(o => o.LastCountQty < o.MinimumQty);
            }

            if (parameter.NumberOfTimesMinQtyReached.HasValue && parameter.NumberOfVisits.HasValue)
            {
                // Counts how many of the newest NumberOfVisits counts are at or below the minimum.
                // With 3 visits, a threshold of 2, counts 5, 1 and 2 and a minimum of 2, two
                // counts qualify, so the bin is kept.
                result.VmiBinQuery = result.VmiBinQuery.Where(
                    o => o.VmiCounts.OrderByDescending(c => c.CreatedOn).Take(parameter.NumberOfVisits.Value).Count(c => c.Count <= o.MinimumQty) >=
                         parameter.NumberOfTimesMinQtyReached.Value);
            }

            if (parameter.NumberOfPreviousOrders.HasValue && parameter.NumberOfVisits.HasValue)
            {
                var orderHistoryLineQuery = unitOfWork.GetRepository<OrderHistoryLine>().GetTableAsNoTracking();
                // Skipping NumberOfVisits minus one picks the Nth most recent count or note date;
                // with 3 visits it takes the third newest.
                var skipAmount = parameter.NumberOfVisits.Value - 1;

                // Keeps bins with at most NumberOfPreviousOrders order lines for the same bin and
                // product ERP number created after that cutoff date.
                result.VmiBinQuery = result.VmiBinQuery.Where(o =>
                    orderHistoryLineQuery.Count(x => x.VmiBinId == o.Id && x.ProductErpNumber == o.Product.ErpNumber
                        && x.CreatedOn > o.VmiCounts.Select(c => c.CreatedOn).Concat(o.VmiNotes.Select(n => n.CreatedOn)).OrderByDescending(d => d).Skip(skipAmount).FirstOrDefault()) <= parameter.NumberOfPreviousOrders);
            }

            // The query is still unexecuted here, so later handlers can keep composing it.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
