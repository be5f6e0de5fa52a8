/*
 * Returns one sorted page of the individual requisition lines recorded against a single
 * requisition, after the security service approves the requisition id. Sorting is applied to the
 * query before paging, so each page is a slice of the sorted set. The lines are then wrapped one
 * by one into the result.
 */
using System;
using System.Linq;
using Jalnotec.Common.DynamicLinq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Requisition.Services.Handlers.Helpers;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;

namespace Jalnotec.Requisition.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [DependencyName("GetRequisitionLineCollectionHandler")]
    public class GetRequisitionLineCollectionHandler : HandlerBase<GetRequisitionLineCollectionParameter, GetRequisitionLineCollectionResult>
    {
        protected readonly ISecurityService SecurityService;

        public GetRequisitionLineCollectionHandler(ISecurityService securityService)
        {
            this.SecurityService = securityService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetRequisitionLineCollectionResult Execute(IUnitOfWork unitOfWork, GetRequisitionLineCollectionParameter parameter, GetRequisitionLineCollectionResult result)
        {
            var securityCheck = this.SecurityService.CheckSecurity(new CheckSecurityParameter(unitOfWork, parameter.RequisitionId, null));
            if (securityCheck.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, securityCheck.SubCode, securityCheck.Message);
            }

            var requisition = securityCheck.Requisition;

            // Order lines are expanded because the default sort reads OrderLine.Line.
            var requisitionLines = unitOfWork.GetRepository<OrderLineRequisition>().GetTable().Expand(o => o.OrderLine).Where(o => o.OrderLine.Id == requisition.Id);
            // A blank Sort falls back to ordering by line number; otherwise the sort string goes
            // to the dynamic LINQ OrderBy overload.
            if (parameter.Sort.IsBlank())
            {
                requisitionLines = requisitionLines.OrderBy(o => o.OrderLine.Line);
            }
            else
            {
                requisitionLines = requisitionLines.OrderBy(parameter.Sort);
            }

            // Paging must come after sorting; the query runs only when the loop below enumerates
            // it.
            requisitionLines = this.ApplyPaging(unitOfWork, parameter, result, requisitionLines);
            foreach (var requisitionLine in requisitionLines)
            {
                result.RequisitionLines.Add(
                    new GetRequisitionLineResult
                    {
                        RequisitionLine = requisitionLine
                    });
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
