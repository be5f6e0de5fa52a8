/*
 * Lists the requisition lines of one requisition as a query that several handlers build up in
 * turn. The requisition is fetched first, then a query over OrderLineRequisition rows is created,
 * narrowed to that requisition, sorted, paged, and finally enumerated into
 * GetRequisitionLineResults. RequisitionLineQuery in the shared result is the state passed along,
 * and only the last handler enumerates it. Each earlier step just composes the query, and each one
 * depends on the one before, so they need to run by ascending Order.
 */
namespace Jalnotec.Requisition.Services.Handlers.GetRequisitionLineCollectionHandler
{
    using System;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Requisition.Services.Parameters;
    using Jalnotec.Requisition.Services.Pipelines;
    using Jalnotec.Requisition.Services.Pipelines.Parameters;
    using Jalnotec.Requisition.Services.Results;

    [DependencyName(nameof(GetRequisition))]
    public sealed class GetRequisition : HandlerBase<GetRequisitionLineCollectionParameter, GetRequisitionLineCollectionResult>
    {
        private readonly IRequisitionPipeline requisitionPipeline;

        public GetRequisition(IRequisitionPipeline requisitionPipeline)
        {
            this.requisitionPipeline = requisitionPipeline;
        }

        public override int Order => 500;

        public override GetRequisitionLineCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionLineCollectionParameter parameter, GetRequisitionLineCollectionResult result)
        {
            // Loaded without repricing and without a line id. The Requisition this returns is what
            // ApplyFiltering later matches against.
            var requisitionOrderPipelineResult = this.requisitionPipeline.GetRequisitionOrder(new GetRequisitionOrderParameter(parameter.RequisitionId, null, false));

            if (requisitionOrderPipelineResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, requisitionOrderPipelineResult.SubCode, requisitionOrderPipelineResult.Message);
            }

            result.Requisition = requisitionOrderPipelineResult.Requisition;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(GetRequisitionLinesQuery))]
    public sealed class GetRequisitionLinesQuery : HandlerBase<GetRequisitionLineCollectionParameter, GetRequisitionLineCollectionResult>
    {
        public override int Order => 600;

        public override GetRequisitionLineCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionLineCollectionParameter parameter, GetRequisitionLineCollectionResult result)
        {
            // Starts from every requisition row with its OrderLine requested as well, since the
            // filter and the default sort both read that navigation.
            result.RequisitionLineQuery = unitOfWork.GetRepository<OrderLineRequisition>()
                .GetTable()
                .Include(o => o.OrderLine);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(ApplyFiltering))]
    public sealed class ApplyFiltering : HandlerBase<GetRequisitionLineCollectionParameter, GetRequisitionLineCollectionResult>
    {
        public override int Order => 700;

        public override GetRequisitionLineCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionLineCollectionParameter parameter, GetRequisitionLineCollectionResult result)
        {
            // The expression reads result.Requisition, so the fetch handler must have set it
            // already. Rows are kept whose OrderLine.Id equals the requisition's Id.
            result.RequisitionLineQuery = result.RequisitionLineQuery.Where(o => o.OrderLine.Id == result.Requisition.Id);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(ApplySort))]
    public sealed class ApplySort : HandlerBase<GetRequisitionLineCollectionParameter, GetRequisitionLineCollectionResult>
    {
        public override int Order => 750;

        public override GetRequisitionLineCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionLineCollectionParameter parameter, GetRequisitionLineCollectionResult result)
        {
            // A blank Sort falls back to the order line's Line number. Otherwise the string is
            // parsed by System.Linq.Dynamic.Core, for example "QtyOrdered desc" sorts by quantity,
            // highest first. Sorting runs before paging so that each page is a slice of one fixed
            // order.
            result.RequisitionLineQuery = parameter.Sort.IsBlank()
                ? result.RequisitionLineQuery.OrderBy(o => o.OrderLine.Line)
                : result.RequisitionLineQuery.OrderBy(parameter.Sort);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(ApplyPaging))]
    public sealed class ApplyPaging : HandlerBase<GetRequisitionLineCollectionParameter, GetRequisitionLineCollectionResult>
    {
        public override int Order => 800;

        public override GetRequisitionLineCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionLineCollectionParameter parameter, GetRequisitionLineCollectionResult result)
        {
            // The paged query replaces the sorted one and is still not enumerated.
            result.RequisitionLineQuery = this.ApplyPaging(unitOfWork, parameter, result, result.RequisitionLineQuery);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName(nameof(CreateGetRequisitionLineResults))]
    public sealed class CreateGetRequisitionLineResults : HandlerBase<GetRequisitionLineCollectionParameter, GetRequisitionLineCollectionResult>
    {
        public override int Order => 900;

        public override GetRequisitionLineCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionLineCollectionParameter parameter, GetRequisitionLineCollectionResult result)
        {
            // Enumerating here runs the composed query. Each row becomes one result, in the order
            // the sort and paging left them.
            foreach (var requisitionLine in result.RequisitionLineQuery)
            {
                result.GetRequisitionLineResults.Add(new GetRequisitionLineResult { RequisitionLine = requisitionLine });
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
