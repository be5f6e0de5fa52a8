/*
 * Returns one requisition, chosen by the parameter's id and approved by the security service, as a
 * cart line result with its product data. When requested, it also returns the requisition lines
 * recorded against it. The product DTO is fetched for that single order line, and the cart helper
 * builds the result alongside the other lines of the requisition's customer order.
 * RemoveRequisitionLineHandler calls this handler through the handler factory to return the
 * updated requisition.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services.Handlers.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Requisition.Services.Handlers.Helpers;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;

namespace Jalnotec.Requisition.Services.Handlers
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Extensions;

    [DependencyName("GetRequisitionHandler")]
    public class GetRequisitionHandler : HandlerBase<GetRequisitionParameter, GetRequisitionResult>
    {
        protected readonly ISecurityService SecurityService;
        protected readonly Lazy<ICartHelper> CartHelper;

        public GetRequisitionHandler(ISecurityService securityService, Lazy<ICartHelper> cartHelper)
        {
            this.SecurityService = securityService;
            this.CartHelper = cartHelper;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetRequisitionResult Execute(IUnitOfWork unitOfWork, GetRequisitionParameter parameter, GetRequisitionResult result)
        {
            var securityCheck = this.SecurityService.CheckSecurity(new CheckSecurityParameter(unitOfWork, parameter.RequisitionId, null));
            if (securityCheck.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, securityCheck.SubCode, securityCheck.Message);
            }

            var requisition = securityCheck.Requisition;

            // A one-item list lets the single requisition reuse the batch product lookup.
            var getProductResult = this.CartHelper.Value.GetProductDtoCollection(new List<OrderLine>
            {
                requisition
            });
            if (getProductResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getProductResult.SubCode, getProductResult.Message);
            }

            // Matched by product id only; First throws if the lookup returned no DTO with that id.
            var productDto = getProductResult.ProductDtos.First(p => p.Id.Equals(requisition.ProductId));

            // All lines of the requisition's customer order are passed along with the requisition
            // itself.
            result.Requisition = this.CartHelper.Value.CreateGetCartLineResult(requisition, productDto, requisition.CustomerOrder.OrderLines.ToList(), unitOfWork);

            if (parameter.GetRequisitionLines)
            {
                // Every requisition line pointing at this order line is added, unsorted and
                // unpaged, in the order the query returns them.
                var requisitionLines = unitOfWork.GetRepository<OrderLineRequisition>().GetTable().Where(o => o.OrderLine.Id == requisition.Id);
                foreach (var requisitionLine in requisitionLines)
                {
                    result.RequisitionLineCollection.RequisitionLines.Add(new GetRequisitionLineResult
                    {
                        RequisitionLine = requisitionLine
                    });
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
