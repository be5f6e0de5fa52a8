/*
 * Guards the submit step of the update-cart chain as the handler at order 1900. A submit is
 * rejected while approval is still required, unless the cart is in ProcessingPaymentValidation.
 * For an AwaitingApproval to Submitted move, the approval cookie set by ChangeStatusToCart is
 * removed once the rest of the chain has run.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using System;

namespace Jalnotec.OrderApproval.Services.Handlers.UpdateCartApprovalHandler
{
    [DependencyName("ChangeStatusToSubmitted")]
    public sealed class ChangeStatusToSubmitted : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<ICookieManager> cookieManager;

        public ChangeStatusToSubmitted(Lazy<ICookieManager> cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        public override int Order => 1900;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            CustomerOrder cart = result.GetCartResult.Cart;

            // Statuses are compared ignoring case. For example, a cart in status Cart that still
            // requires approval and is asked to become Submitted gets OperationNotValid.
            if (result.GetCartResult.RequiresApproval && parameter.Status.EqualsIgnoreCase("Submitted") && !cart.Status.EqualsIgnoreCase("ProcessingPaymentValidation"))
            {
                return this.CreateErrorServiceResult(result, SubCode.OperationNotValid, MessageProvider.Current.Forbidden);
            }

            // Every other transition passes straight on and leaves the cookie alone.
            if (!cart.Status.EqualsIgnoreCase("AwaitingApproval") || !parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The rest of the chain runs first, and the cookie is removed afterwards whatever
            // result it returned.
            result = this.NextHandler.Execute(unitOfWork, parameter, result);

            this.cookieManager.Value.Remove($"{SiteContext.Current.WebsiteDto.Id}_CustomerOrderForApproval");

            return result;
        }
    }
}
