/*
 * Runs four steps of the bill-to collection handler chain in the order of their Order values, 1000
 * to 1300: sort the query, page it, run it into a list, then turn each customer into a result
 * through the customer pipeline. All four share one GetBillToCollectionResult, replacing its
 * BillToQuery and filling BillToCollection and then GetBillToResults. Each step ends by handing
 * the same objects to NextHandler, so a step that returns early stops every later one.
 */
namespace Jalnotec.Customers.Services.Handlers.GetBillToCollectionHandler
{
    using System;
    using System.Linq;
    using System.Linq.Dynamic.Core;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Pipelines;
    using Jalnotec.Customers.Services.Pipelines.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities;

    // The chain's steps between the filtering (900) and the ship-tos (1400), which no file held: written
    // from the ship-to collection's steps and the older single-class handler's sort (by customer number).
    [DependencyName("ApplySort")]
    public sealed class ApplySort : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        public override int Order => 1000;

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            // When Sort is blank the bill-tos come by CustomerNumber; otherwise the text goes to
            // System.Linq.Dynamic.Core's OrderBy, as in "CompanyName desc", so it must name
            // properties of Customer or the call throws.
            result.BillToQuery = parameter.Sort.IsBlank() ? result.BillToQuery.OrderBy(o => o.CustomerNumber) : result.BillToQuery.OrderBy(parameter.Sort);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("ApplyPaging")]
    public sealed class ApplyPaging : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        public override int Order => 1100;

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            // With no page size, the row count of the sorted query becomes the page size, so one
            // page holds every row; for 37 matching bill-tos PageSize is set to 37 on the
            // parameter itself.
            if (!parameter.PageSize.HasValue)
            {
                parameter.PageSize = result.BillToQuery.Count();
            }

            // The base class's ApplyPaging gets the already sorted query, which is why this step
            // runs after ApplySort: the page is cut from rows in the sort order.
            result.BillToQuery = this.ApplyPaging(unitOfWork, parameter, result, result.BillToQuery);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        public override int Order => 1200;

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            // ToList is where the composed query is actually sent to the data store; every step
            // before only built it up.
            result.BillToCollection = result.BillToQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("CreateGetBillToResults")]
    public sealed class CreateGetBillToResults : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        /// <summary>
        /// Lazy, so the customer pipeline is created only when Execute first reads Value inside the
        /// loop.
        /// </summary>
        private readonly Lazy<ICustomerPipeline> customerPipeline;

        public CreateGetBillToResults(Lazy<ICustomerPipeline> customerPipeline)
        {
            this.customerPipeline = customerPipeline;
        }

        public override int Order => 1300;

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            // One pipeline call per customer in the order the query returned them, so
            // GetBillToResults keeps the sort and paging order.
            foreach (Customer billTo in result.BillToCollection)
            {
                var getBillToResult = this.customerPipeline.Value.CreateGetBillToResult(new CreateGetBillToResultParameter(billTo));
                // The first failure ends the loop and returns an error result with that call's
                // sub-code and message; NextHandler is then never called, and results added for
                // earlier customers stay in the list.
                if (getBillToResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getBillToResult.SubCode, getBillToResult.Message);
                }

                result.GetBillToResults.Add(getBillToResult.GetBillToResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
