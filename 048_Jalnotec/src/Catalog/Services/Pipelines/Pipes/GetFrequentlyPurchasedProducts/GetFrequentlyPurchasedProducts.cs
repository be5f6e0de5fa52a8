/*
 * Finds up to five product ERP numbers that the current bill-to customer ordered most often over
 * the last three months. It runs only for a signed-in user who has a bill-to; otherwise the result
 * is returned unchanged.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetFrequentlyPurchasedProducts
{
    public sealed class GetFrequentlyPurchasedProducts : IPipe<GetFrequentlyPurchasedProductsParameter, GetFrequentlyPurchasedProductsResult>, IDependency
    {
    public int Order => 100;

        public GetFrequentlyPurchasedProductsResult Execute(
      IUnitOfWork unitOfWork,
      GetFrequentlyPurchasedProductsParameter parameter,
      GetFrequentlyPurchasedProductsResult result)
        {
            if (SiteContext.Current.UserProfileDto == null || SiteContext.Current.BillTo == null)
                return result;
            // The window starts three months before today at midnight, and the strict comparison
            // leaves out orders dated exactly at that instant.
            var startDate = DateTimeProvider.Current.Now.Date.AddMonths(-3);
            // Counting is per order history line, not per order, and a product needs at least
            // three lines to qualify.
            result.ProductErpNumbers = unitOfWork.GetRepository<OrderHistoryLine>().GetTable().Where(o => o.OrderHistory.OrderDate > startDate && o.OrderHistory.CustomerNumber == SiteContext.Current.BillTo.CustomerNumber).GroupBy(o => o.ProductErpNumber).Where(o => o.Count() > 2).OrderByDescending(o => o.Count()).Take(5).Select(o => o.Key).ToList();
            return result;
        }
    }
}
