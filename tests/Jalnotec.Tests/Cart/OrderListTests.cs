namespace Jalnotec.Tests.Cart
{
    using System.Linq;
    using Jalnotec.Data.Entities;
    using Jalnotec.Order.Services.Handlers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Xunit;

    /// <summary>
    /// The order list's stored-order steps, chained as the handler factory chains them by their
    /// order (filter 1000, sort 1100, paging 1200, list 1300), on the stored query of order history.
    /// </summary>
    public class OrderListTests
    {
        [Fact]
        public void TheOrderList_FiltersByStatusAndTotal_SortsAndPages()
        {
            var filter = new GetStoredOrderCollectionFilterHandler();
            var sort = new GetOrderCollectionSortHandler();
            var paging = new GetOrderCollectionPagingHandler();
            filter.NextHandler = sort;
            sort.NextHandler = paging;
            paging.NextHandler = new GetOrderCollectionToListHandler();
            var orders = new[]
            {
                new OrderHistory { WebOrderNumber = "W1", Status = "Submitted", OrderTotal = 40 },
                new OrderHistory { WebOrderNumber = "W2", Status = "Submitted", OrderTotal = 75 },
                new OrderHistory { WebOrderNumber = "W3", Status = "Shipped", OrderTotal = 300 },
                new OrderHistory { WebOrderNumber = "W4", Status = "Submitted", OrderTotal = 120 },
                new OrderHistory { WebOrderNumber = "W5", Status = "Submitted", OrderTotal = 90 },
                new OrderHistory { WebOrderNumber = "W6", Status = "Submitted", OrderTotal = 60, CustomerSequence = "ST1" }
            };
            var parameter = new GetOrderCollectionParameter
            {
                StatusCollection = new[] { "Submitted" },
                OrderTotalOperator = "Greater Than",
                OrderTotal = 50,
                CustomerSequence = string.Empty,
                Sort = "OrderTotal DESC",
                Page = 2,
                PageSize = 1,
                DefaultPageSize = 10
            };

            var result = filter.Execute(null, parameter, new GetOrderCollectionResult { OrdersQuery = orders.AsQueryable() });

            Assert.Equal(new[] { "W5" }, result.OrderHistoryCollection.Select(o => o.WebOrderNumber));
            Assert.Equal(3, result.TotalCount);
            Assert.Equal(3, result.TotalPages);
        }

        /// <summary>Each order of the list goes through the one-order chain with its history handed in (its ERP number may be blank).</summary>
        [Fact]
        public void AnOrderOfTheList_KeepsItsHistory_AndIsNotLookedUpByItsNumber()
        {
            var listed = new OrderHistory { WebOrderNumber = "W7", ErpOrderNumber = string.Empty };

            var result = new GetStoredOrderHandler(null).Execute(null, new GetOrderParameter(listed.ErpOrderNumber), new GetOrderResult { OrderHistory = listed });

            Assert.Same(listed, result.OrderHistory);
        }
    }
}
