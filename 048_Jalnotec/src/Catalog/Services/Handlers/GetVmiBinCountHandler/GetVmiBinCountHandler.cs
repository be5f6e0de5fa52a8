/*
 * Counts VMI bins for the current site context through two pipeline handlers, with Order values
 * 650 and 700. ApplyFiltering narrows result.VmiBinQuery to bins at active locations of the
 * bill-to or its available ship-tos, then to products, or style parents, that the search provider
 * reports as visible. GetCount keeps only active bins and sets result.Count from whichever
 * parameter criteria are present. The shared state is result.VmiBinQuery, which each step refines
 * as a deferred query. Both handlers pass the result on to NextHandler.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetVmiBinCountHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName(nameof(ApplyFiltering))]
    public sealed class ApplyFiltering : HandlerBase<GetVmiBinCountParameter, GetVmiBinCountResult>
    {
        private IProductSearchProvider productSearchProvider;
        
        public ApplyFiltering(IProductSearchProvider productSearchProvider)
        {
            this.productSearchProvider = productSearchProvider;
        }

        public override int Order => 650;

        public override GetVmiBinCountResult Execute(
            IUnitOfWork unitOfWork,
            GetVmiBinCountParameter parameter,
            GetVmiBinCountResult result)
        {
            ISiteContext current = SiteContext.Current;
            Customer billTo = current.BillTo;
            // Kept as an IQueryable so the Contains below becomes part of the location query
            // instead of a loaded list.
            IQueryable<Guid> shipToIdsQuery = unitOfWork
                .GetTypedRepository<ICustomerRepository>()
                .GetAvailableShipTos(billTo, current.UserProfileDto.Id, current.WebsiteDto.Id)
                .Select(o => o.Id);
            IQueryable<Guid> userAssignedLocationIds = unitOfWork.GetRepository<VmiLocation>()
                .GetTableAsNoTracking()
                .Where(o => (shipToIdsQuery.Contains(o.CustomerId) || o.CustomerId == billTo.Id) && o.IsActive)
                .Select(x => x.Id);

            result.VmiBinQuery = result.VmiBinQuery.Where(o => userAssignedLocationIds.Contains(o.VmiLocationId));

            // ToList runs the location-filtered query here, giving each product id once for the
            // visibility check.
            var productIds = result.VmiBinQuery.Select(o => o.ProductId).Distinct().ToList();
            // If the provider returns null, the empty list means no bin can match on its own
            // product id.
            productIds = productSearchProvider.GetVisibleProducts(productIds) ?? new List<Guid>();

            var stlyeParentProductIdsQuery = result.VmiBinQuery.Where(o => o.Product.StyleParentId != null).Select(o => o.Product.StyleParentId.Value).Distinct().ToList();
            var visibleStyleParentProductIds = productSearchProvider.GetVisibleProducts(stlyeParentProductIdsQuery);
            
            // A bin whose own product is hidden is still kept when its style parent is visible; if
            // the parent lookup returns null, only the product check applies.
            result.VmiBinQuery = visibleStyleParentProductIds == null
                ? result.VmiBinQuery.Where(o => productIds.Contains(o.ProductId))
                : result.VmiBinQuery.Where(o => productIds.Contains(o.ProductId) || visibleStyleParentProductIds.Contains(o.Product.StyleParentId.Value));

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(GetCount))]
    public sealed class GetCount : HandlerBase<GetVmiBinCountParameter, GetVmiBinCountResult>
    {
        public override int Order => 700;

        public override GetVmiBinCountResult Execute(
            IUnitOfWork unitOfWork,
            GetVmiBinCountParameter parameter,
            GetVmiBinCountResult result)
        {
            result.VmiBinQuery = result.VmiBinQuery.Where(o => o.IsActive);

            // Each criterion below overwrites Count, so when several are set the last one in this
            // method decides the result.
            if (parameter.IsBelowMinimum)
            {
                result.Count = result.VmiBinQuery.Count(o => o.LastCountQty < o.MinimumQty);
            }

            if (parameter.NumberOfTimesMinQtyReached != null && parameter.NumberOfVisits != null)
            {
                // For example, with NumberOfVisits 3 and NumberOfTimesMinQtyReached 2, a bin is
                // counted when at least two of its three newest counts are at or below MinimumQty.
                result.Count =
                    result.VmiBinQuery.Count(
                        o =>
                            o.VmiCounts.OrderByDescending(c => c.CreatedOn).Take(parameter.NumberOfVisits.Value).Count(c => c.Count <= o.MinimumQty)
                            >= parameter.NumberOfTimesMinQtyReached.Value);
            }

            if (parameter.NumberOfPreviousOrders != null && parameter.NumberOfVisits != null)
            {
                var orderHistoryLineQuery = unitOfWork.GetRepository<OrderHistoryLine>().GetTableAsNoTracking();
                // With NumberOfVisits 3, skipping 2 picks the third most recent date across counts
                // and notes, and only orders created after that date are counted.
                var skipAmount = parameter.NumberOfVisits.Value - 1;
                // The bin is counted when its matching order lines number at most
                // NumberOfPreviousOrders.
                result.Count = result.VmiBinQuery.Count(o =>
                    (int?)orderHistoryLineQuery.Where(
                            x =>
                                x.VmiBinId == o.Id && x.ProductErpNumber == o.Product.ErpNumber && x.CreatedOn > o.VmiCounts
                                    .Select(c => c.CreatedOn).Concat(o.VmiNotes.Select(n => n.CreatedOn)).OrderByDescending(d => d).Skip(skipAmount).FirstOrDefault()).Count() <= parameter.NumberOfPreviousOrders);
            }
            
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
