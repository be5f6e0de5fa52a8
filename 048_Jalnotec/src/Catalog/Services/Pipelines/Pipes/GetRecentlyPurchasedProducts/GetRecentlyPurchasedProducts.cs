/*
 * Finds what the current bill-to customer has ordered since StartDate and returns it newest first,
 * one entry per ERP number and unit of measure. The full sorted list goes to the result, along
 * with a list of the first MaxResults of its ERP number and unit pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetRecentlyPurchasedProducts
{
    public sealed class GetRecentlyPurchasedProducts : IPipe<GetRecentlyPurchasedProductsParameter, GetRecentlyPurchasedProductsResult>
    {
        public int Order => 100;

        public GetRecentlyPurchasedProductsResult Execute(IUnitOfWork unitOfWork, GetRecentlyPurchasedProductsParameter parameter, GetRecentlyPurchasedProductsResult result)
        {
            var siteContext = SiteContext.Current;
            // Without a user profile and a bill-to there is no customer number, so the result is
            // returned unchanged.
            if (siteContext.UserProfileDto == null || siteContext.BillTo == null)
            {
                return result;
            }

            var customerNumber = siteContext.BillTo.CustomerNumber;

            // Order lines for this customer since StartDate. The query stays deferred until the
            // first ToArray below.
            var orderLine = unitOfWork.GetRepository<OrderHistoryLine>().GetTableAsNoTracking()
                .Where(
                    o =>
                        o.OrderHistory.OrderDate >= parameter.StartDate && o.OrderHistory.CustomerNumber == customerNumber);

            if (!string.IsNullOrEmpty(parameter.Query))
            {
                // A null or empty Query skips this filter. Otherwise a line matches when its
                // description or its ERP number contains the text.
                orderLine = orderLine.Where(o => o.Description.Contains(parameter.Query) || o.ProductErpNumber.Contains(parameter.Query));
            }

            // ERP numbers of configured products that are not a fixed configuration. These are
            // used as a subquery to drop their order lines.
            var erpNumbersToSkip = unitOfWork.GetRepository<Product>().GetTableAsNoTracking().Where(o => o.IsConfigured && !o.IsFixedConfiguration).Select(o => o.ErpNumber);

            // ToArray runs the database query, and grouping then happens in memory. For example,
            // lines on day 1 with quantity 2 and on day 5 with quantity 7 become one entry dated
            // day 5 with quantity 7. Entries sort by date, newest first, then by larger quantity,
            // then by lower line number. The line number used is the group's first, not the latest
            // order's.
            result.RecentlyPurchasedProductsQuery = orderLine
                .Where(o => !erpNumbersToSkip.Contains(o.ProductErpNumber))
                .Select(o => new
                {
                    o.ProductErpNumber,
                    o.UnitOfMeasure,
                    o.OrderHistory.OrderDate,
                    o.LineNumber,
                    o.QtyOrdered
                })
                .ToArray()
                .GroupBy(o => new { o.ProductErpNumber, o.UnitOfMeasure })
                .Select(g => new
                {
                    g.Key.ProductErpNumber,
                    g.Key.UnitOfMeasure,
                    OrderDate = g.Max(o => o.OrderDate),
                    QtyOrdered = g.OrderByDescending(o => o.OrderDate).Select(o => o.QtyOrdered).FirstOrDefault(),
                    LineNumber = g.Select(o => o.LineNumber).FirstOrDefault()
                })
                .OrderByDescending(o => o.OrderDate)
                .ThenByDescending(o => o.QtyOrdered)
                .ThenBy(o => o.LineNumber)
                .Select(o => new RecentlyPurchasedProductDto
                {
                    ErpNumber = o.ProductErpNumber,
                    UnitOfMeasure = o.UnitOfMeasure,
                    PreviouslyPurchased = o.OrderDate,
                })
                .ToArray()
                .AsQueryable();

            // Takes the first MaxResults entries of the already sorted in-memory list as pairs of
            // ERP number and unit of measure.
            result.RecentlyPurchasedProducts = result.RecentlyPurchasedProductsQuery
                .Take(parameter.MaxResults)
                .Select(o => new KeyValuePair<string, string>(o.ErpNumber, o.UnitOfMeasure))
                .ToList();

            return result;
        }
    }
}
