/*
 * Sets the IsAwaitingApproval flag on a get-cart result as a handler at order 2650, then always
 * passes on to the next handler.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using System;

namespace Jalnotec.OrderApproval.Services.Handlers.GetCartApprovalHandler
{
    [DependencyName("SetIsAwaitingApproval")]
    public sealed class SetIsAwaitingApproval : HandlerBase<GetCartParameter, GetCartResult>
    {
        public override int Order => 2650;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            // With no signed-in profile, or an unsaved cart whose Id is empty, the flag is forced
            // to false.
            if (SiteContext.Current.UserProfileDto == null || result.Cart.Id == Guid.Empty)
            {
                result.IsAwaitingApproval = false;

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // True only when the cart has an approver, the user is that approver or an
            // Administrator, and the status is exactly AwaitingApproval. For example, another
            // buyer viewing that cart gets false, and so does a status of "awaitingapproval".
            result.IsAwaitingApproval = result.Cart.ApproverUserProfile != null &&
                                        (result.Cart.ApproverUserProfile.Id == SiteContext.Current.UserProfileDto.Id || SiteContext.Current.IsUserInRole("Administrator")) &&
                                        result.Cart.Status == "AwaitingApproval";

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
