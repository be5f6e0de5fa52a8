/*
 * When a cart line being added carries a requisition id, builds a note naming who requested it and
 * the total quantity requested, and writes that note onto the cart line result. It then removes
 * the requisition's order line from its requisition order. Lines without a requisition id pass
 * straight to the next handler untouched. The security service supplies both the requisition order
 * and the requisition line, so its check must succeed before anything is read or removed.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Requisition.Services.Handlers.Helpers;

namespace Jalnotec.Requisition.Services.Handlers
{
    [DependencyName("AddCartLineRequisitionHandler")]
    public class AddCartLineRequisitionHandler : HandlerBase<AddCartLineParameter, AddCartLineResult>
    {
        protected readonly ISecurityService SecurityService;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;

        public AddCartLineRequisitionHandler(ISecurityService securityService, ICustomerOrderUtilities customerOrderUtilities)
        {
            this.SecurityService = securityService;
            this.CustomerOrderUtilities = customerOrderUtilities;
        }

        /// <summary>
        /// Position of this handler in the chain of add-cart-line handlers.
        /// </summary>
        public override int Order
        {
            get
            {
                return 550;
            }
        }

        public override AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            if (!parameter.CartLineDto.RequisitionId.HasValue)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var securityCheck = this.SecurityService.CheckSecurity(new CheckSecurityParameter(unitOfWork, parameter.CartLineDto.RequisitionId, null));
            if (securityCheck.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, securityCheck.SubCode, securityCheck.Message);
            }

            var requisitionOrder = securityCheck.RequisitionOrder;
            var requisition = securityCheck.Requisition;

            // Requisition lines are loaded with their user profiles expanded, since the note reads
            // each requester's user name, and this happens before the order line is removed.
            var requisitionLines = unitOfWork.GetRepository<OrderLineRequisition>().GetTable().Expand(x => x.UserProfile).Where(x => x.OrderLine.Id == requisition.Id).ToList();
            // Assumes GetCartLineResult.CartLine has already been filled, because it is
            // dereferenced here; the note replaces any existing Notes value rather than appending
            // to it.
            result.GetCartLineResult.CartLine.Notes = FormatOrderLineNote(requisitionLines);

            this.CustomerOrderUtilities.RemoveOrderLine(requisitionOrder, requisition);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
        
        protected virtual string FormatOrderLineNote(IList<OrderLineRequisition> requisitionLines)
        {
            // Duplicate user names collapse to one while quantities sum over every line: lines
            // from userA (2), userB (3) and userA (1) give "Requested By: userA, userB. Qty
            // Requested: 6."
            return $"\n\rRequested By: {string.Join(", ", requisitionLines.Select(x => x.UserProfile.UserName).Distinct())}. Qty Requested: {requisitionLines.Sum(x => x.QtyOrdered)}.";
        }
    }
}
