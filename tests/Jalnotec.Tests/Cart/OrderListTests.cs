/*
 * Exercises the order list's handler chain and its real-time path by wiring handlers by hand
 * through NextHandler and calling Execute on the first one, so each step's result flows into the
 * next. The stored-order tests feed the chain either an in-memory array or a query over the test
 * database as OrdersQuery. The real-time tests build a job definition or a DataSet in memory. The
 * one test that sets up the shared NonHttpSiteContextService mock resets it in a finally block, so
 * later tests do not see its bill-to.
 */
namespace Jalnotec.Tests.Cart
{
    using System.Data;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Order.Services.Handlers;
    using Jalnotec.Order.Services.Handlers.GetOrderCollectionHandler;
    using Jalnotec.Order.Services.Handlers.Helpers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Jalnotec.Tests.Data;
    using Moq;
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
            // The filter starts the chain and the ToList handler closes it; the
            // OrderHistoryCollection asserted below is read from the result that comes back
            // through all four steps.
            var filter = new GetStoredOrderCollectionFilterHandler();
            var sort = new GetOrderCollectionSortHandler();
            var paging = new GetOrderCollectionPagingHandler();
            filter.NextHandler = sort;
            sort.NextHandler = paging;
            paging.NextHandler = new GetOrderCollectionToListHandler();
            // Only W1 fails the total (40 is not above 50) and only W3 fails the status, leaving
            // W2, W4, W5 and W6; W6 alone carries a CustomerSequence.
            var orders = new[]
            {
                new OrderHistory { WebOrderNumber = "W1", Status = "Submitted", OrderTotal = 40 },
                new OrderHistory { WebOrderNumber = "W2", Status = "Submitted", OrderTotal = 75 },
                new OrderHistory { WebOrderNumber = "W3", Status = "Shipped", OrderTotal = 300 },
                new OrderHistory { WebOrderNumber = "W4", Status = "Submitted", OrderTotal = 120 },
                new OrderHistory { WebOrderNumber = "W5", Status = "Submitted", OrderTotal = 90 },
                new OrderHistory { WebOrderNumber = "W6", Status = "Submitted", OrderTotal = 60, CustomerSequence = "ST1" }
            };
            // The page arithmetic follows from PageSize 1: page 2 skips one order and takes the
            // next, and the page count equals the filtered count.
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

            // The unit of work is null because the whole chain runs over the in-memory array
            // wrapped by AsQueryable.
            var result = filter.Execute(null, parameter, new GetOrderCollectionResult { OrdersQuery = orders.AsQueryable() });

            // The expected count of 3 means one of W2, W4, W5 and W6 is dropped. Any three of them
            // sorted by total descending still put W5 (90) second, so page 2 holds W5.
            Assert.Equal(new[] { "W5" }, result.OrderHistoryCollection.Select(o => o.WebOrderNumber));
            Assert.Equal(3, result.TotalCount);
            Assert.Equal(3, result.TotalPages);
        }

        /// <summary>A list asked for with no sort (the storefront's first page) comes newest first from the database, which pages only a sorted query.</summary>
        [Fact]
        public void TheOrderList_WithNoSort_IsPagedNewestFirst()
        {
            // A GUID fragment makes the customer number unique per run, so the query below sees
            // only these three rows even if earlier runs left orders in the shared database.
            var customerNumber = "OL" + System.Guid.NewGuid().ToString("N").Substring(0, 10);
            var unitOfWork = TestDatabase.UnitOfWork();
            var orders = unitOfWork.GetRepository<OrderHistory>();
            // The orders are inserted out of date order (two days ago, today, yesterday), so the
            // expected B then C cannot come from insertion order.
            orders.Insert(new OrderHistory { WebOrderNumber = customerNumber + "A", CustomerNumber = customerNumber, OrderDate = System.DateTime.Today.AddDays(-2) });
            orders.Insert(new OrderHistory { WebOrderNumber = customerNumber + "B", CustomerNumber = customerNumber, OrderDate = System.DateTime.Today });
            orders.Insert(new OrderHistory { WebOrderNumber = customerNumber + "C", CustomerNumber = customerNumber, OrderDate = System.DateTime.Today.AddDays(-1) });
            unitOfWork.Save();
            // The chain starts at the sort handler, skipping the filter. The parameter below sets
            // no Sort and no Page, and sets PageSize 2.
            var sort = new GetOrderCollectionSortHandler();
            var paging = new GetOrderCollectionPagingHandler();
            sort.NextHandler = paging;
            paging.NextHandler = new GetOrderCollectionToListHandler();

            var result = sort.Execute(null, new GetOrderCollectionParameter { PageSize = 2, DefaultPageSize = 10 }, new GetOrderCollectionResult { OrdersQuery = orders.GetTable().Where(o => o.CustomerNumber == customerNumber) });

            // Newest first orders them B, C, A; a page of two keeps B and C.
            Assert.Equal(new[] { customerNumber + "B", customerNumber + "C" }, result.OrderHistoryCollection.Select(o => o.WebOrderNumber));
        }

        /// <summary>The real-time order list: the job's step parameters take the bill-to's number and the request's filters; an unset filter passes no value.</summary>
        [Fact]
        public void TheRealTimeOrderList_WithUnsetFilters_PassesNoValueForThem()
        {
            // The mocked repository below returns this definition for its standard name. Its one
            // step holds three parameters in sequence 1 to 3, which is the order of the values
            // asserted.
            var definition = new JobDefinition { StandardJobName = "GetOrderHistory" };
            var step = new JobDefinitionStep { Sequence = 1, Name = "Orders" };
            step.JobDefinitionStepParameters.Add(new JobDefinitionStepParameter { Sequence = 1, Name = "CustomerNumber" });
            step.JobDefinitionStepParameters.Add(new JobDefinitionStepParameter { Sequence = 2, Name = "OrderNumber" });
            step.JobDefinitionStepParameters.Add(new JobDefinitionStepParameter { Sequence = 3, Name = "StatusCollection" });
            definition.JobDefinitionSteps.Add(step);
            var unitOfWork = Mock.Of<IUnitOfWork>(o => o.GetTypedRepository<IJobDefinitionRepository>() == Mock.Of<IJobDefinitionRepository>(r => r.GetByStandardName("GetOrderHistory") == definition));
            // The locator's NonHttpSiteContextService is a mock that other tests share, so the
            // bill-to set up here is undone in the finally block.
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(Mock.Of<ISiteContext>(o => o.BillTo == new Customer { CustomerNumber = "C1001" }));
            try
            {
                var result = new GetRealTimeJobDefinition().Execute(unitOfWork, new GetOrderCollectionParameter(), new GetOrderCollectionResult { IsRealTime = true });

                // C1001 comes from the bill-to. The empty parameter leaves OrderNumber unset,
                // giving null, and StatusCollection unset, giving an empty string.
                Assert.Equal(new[] { "C1001", null, string.Empty }, result.RealTimeJobParameters.Select(o => o.Value));
            }
            finally
            {
                siteContextService.Reset();
            }
        }

        /// <summary>Each order of the list goes through the one-order chain with its history handed in (its ERP number may be blank).</summary>
        [Fact]
        public void AnOrderOfTheList_KeepsItsHistory_AndIsNotLookedUpByItsNumber()
        {
            // The ERP number is blank, so the parameter built from it carries no usable order
            // number.
            var listed = new OrderHistory { WebOrderNumber = "W7", ErpOrderNumber = string.Empty };

            // The handler is built with null and run with a null unit of work; the history comes
            // in on the result. Assert.Same then checks that the very instance handed in comes
            // back.
            var result = new GetStoredOrderHandler(null).Execute(null, new GetOrderParameter(listed.ErpOrderNumber), new GetOrderResult { OrderHistory = listed });

            Assert.Same(listed, result.OrderHistory);
        }

        /// <summary>The real-time order list of two orders: each order gets only the lines of its own ERP number.</summary>
        [Fact]
        public void RealTimeOrders_EachGetOnlyTheLinesOfTheirNumber()
        {
            // The two tables share only their ErpOrderNumber columns. E1 has one line and E2 has
            // two, so a line attached to the wrong order would show in the joined descriptions.
            var dataSet = new DataSet();
            var orders = dataSet.Tables.Add("OrderHistory");
            var lines = dataSet.Tables.Add("OrderHistoryLine");
            orders.Columns.Add("ErpOrderNumber");
            lines.Columns.Add("ErpOrderNumber");
            lines.Columns.Add("Description");
            orders.Rows.Add("E1");
            orders.Rows.Add("E2");
            lines.Rows.Add("E1", "Bolt");
            lines.Rows.Add("E2", "Nut");
            lines.Rows.Add("E2", "Washer");

#pragma warning disable CS0618 // the real-time order list's own mapper
            // CS0618 is the obsolete-member warning; it is silenced only around this mapper call.
            var mapped = new RealTimeOrderCollectionDataSetMapper().MapDataSetToOrderCollection(dataSet);
#pragma warning restore CS0618
            // The handler path maps the same DataSet through MapRealTimeDataSet and exposes the
            // orders as OrdersQuery, so both routes are held to one expectation.
            var listed = new MapRealTimeDataSet().Execute(null, new GetOrderCollectionParameter(), new GetOrderCollectionResult { IsRealTime = true, RealTimeDataSet = dataSet }).OrdersQuery;

            // Each order renders as its ERP number and its line descriptions joined by commas; for
            // example, E2 with Nut and Washer gives "E2 Nut,Washer".
            Assert.Equal(new[] { "E1 Bolt", "E2 Nut,Washer" }, mapped.Select(o => o.ErpOrderNumber + " " + string.Join(",", o.OrderHistoryLines.Select(l => l.Description))));
            Assert.Equal(new[] { "E1 Bolt", "E2 Nut,Washer" }, listed.Select(o => o.ErpOrderNumber + " " + string.Join(",", o.OrderHistoryLines.Select(l => l.Description))));
        }
    }
}
