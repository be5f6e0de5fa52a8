/*
 * Finds the variant children of one or more parent products, applies the requested sort, filters
 * out products restricted for the current customer, and keeps only the requested page of visible
 * ids. It fills two lists on the result. AllVariantChildIds holds every id read, in query order.
 * VisibleVariantChildIds starts as the unrestricted subset and ends as the current page. When no
 * child is visible it returns early without calling the next handler, so no product data is loaded
 * or processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetVariantChildCollectionHandler
{
    [DependencyName("GetVariantChildIds")]
    public sealed class GetVariantChildIds : HandlerBase<GetVariantChildCollectionParameter, GetVariantChildCollectionResult>
    {
        private readonly IProductUtilities productUtilities;
        private readonly CatalogGeneralSettings catalogGeneralSettings;
        private const int BatchSize = 1000;

        public GetVariantChildIds(
            IProductUtilities productUtilities,
            CatalogGeneralSettings catalogGeneralSettings)
        {
            this.productUtilities = productUtilities;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public override int Order => 700;

        public override GetVariantChildCollectionResult Execute(IUnitOfWork unitOfWork, GetVariantChildCollectionParameter parameter, GetVariantChildCollectionResult result)
        {
            // ValidateContext rejects requests that set both fields. With no ProductIds, the
            // single ProductId is the only parent searched for.
            ICollection<Guid> variantParentIds = !parameter.ProductIds.IsNullOrEmpty() ? parameter.ProductIds : new List<Guid> { parameter.ProductId };

            var query = unitOfWork.GetRepository<Product>().GetTableAsNoTracking().Where(o => variantParentIds.Contains(o.StyleParentId.Value));
            // When a single child id is given, at most one row can match. This is the path used
            // when looking up one variant child.
            if (parameter.VariantChildId.HasValue)
            {
                query = query.Where(o => o.Id == parameter.VariantChildId.Value);
            }

            // Only the codes "2", "3", "6" and "7" change the order. Any other value, including
            // null and the "1" that ProcessVariantChildData offers, leaves the query in the data
            // store's default order.
            switch (parameter.Sort)
            {
                case "2":
                    query = query.OrderBy(o => o.ShortDescription);
                    break;
                case "3":
                    query = query.OrderByDescending(o => o.ShortDescription);
                    break;
                case "6":
                    query = query.OrderBy(o => o.ShortDescription).ThenBy(o => o.ErpNumber);
                    break;
                case "7":
                    query = query.OrderByDescending(o => o.ShortDescription).ThenByDescending(o => o.ErpNumber);
                    break;
            }

            // The normalized page size replaces the caller's value and may still be null. The code
            // below treats null as meaning no paging limit.
            parameter.PageSize = this.catalogGeneralSettings.GetProductsApiPageSize(parameter.PageSize);

            // Ids are streamed in batches of 1000 so the restriction check never sees an unbounded
            // list. Iteration stops once enough visible ids are collected to fill the requested page.
            foreach (var sp in query.Select(o => new RestrictedProductDto { Id = o.Id, DefaultVisibility = o.DefaultVisibility }).AsEnumerable().Batch(BatchSize).Select(o => o.ToList()))
            {
                var allVariantChildIds = sp.Select(o => o.Id).ToArray();
                // Every id read is recorded in query order. Its position in this list is later
                // used to restore the sort order.
                result.AllVariantChildIds.AddRange(allVariantChildIds);

                var restrictedProductIds = this.productUtilities.GetRestrictedProductIds(sp, parameter.SiteContext.BillTo, parameter.SiteContext.ShipTo, parameter.SiteContext.UserProfileDto);
                result.VisibleVariantChildIds.AddRange(allVariantChildIds.Except(restrictedProductIds));

                // Page null counts as page 1. Example: Page 3 and PageSize 20 stop once 60 visible
                // ids are gathered, which usually happens in the first 1000-row batch. With a null
                // PageSize every batch is read.
                if (parameter.PageSize != null && result.VisibleVariantChildIds.Count >= (parameter.Page ?? 1) * parameter.PageSize)
                {
                    break;
                }
            }

            // Returning here skips the handlers that load and process product data, so the result
            // keeps empty id lists and no product DTOs.
            if (result.VisibleVariantChildIds.IsNullOrEmpty())
            {
                return result;
            }

            // Without a page size, one page is made as large as the whole visible set. Example: 37
            // visible ids give PageSize 37, so the paging step returns all 37.
            var pageSize = parameter.PageSize ?? result.VisibleVariantChildIds.Count;
            parameter.PageSize ??= pageSize;
            // The visible ids are sorted by their position in AllVariantChildIds, which keeps the
            // query's sort order, before ApplyPaging takes the requested page.
            result.VisibleVariantChildIds = this.ApplyPaging(unitOfWork, parameter, result, result.VisibleVariantChildIds.OrderBy(o => result.AllVariantChildIds.IndexOf(o)).AsQueryable()).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
