/*
 * On a submit, updates the current experiment participant once the cart itself has status
 * "Submitted". It marks that an order was placed, adds the cart's line count and its subtotal with
 * order discounts, and saves through the unit of work. A missing cart, a different cart status or
 * no current participant skips the update.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Experiments;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("UpdateExperiment")]
    public sealed class UpdateExperiment : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly ICustomerOrderUtilities customerOrderUtilities;
        private readonly IExperimentManager experimentManager;

        public UpdateExperiment(ICustomerOrderUtilities customerOrderUtilities, IExperimentManager experimentManager)
        {
            this.customerOrderUtilities = customerOrderUtilities;
            this.experimentManager = experimentManager;
        }

        public override int Order => 3600;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cart = result.GetCartResult.Cart;
            // The requested status is checked without regard to case. The cart's own status must
            // equal "Submitted" exactly, and the null-conditional lets a null cart skip.
            if (cart?.Status == "Submitted")
            {
                var experimentParticipant = experimentManager.GetCurrentParticipant(unitOfWork);
                if (experimentParticipant != null)
                {
                    experimentParticipant.OrderPlaced = true;
                    // Adds rather than sets, so totals build up over orders. Example: a
                    // participant at 3 lines plus a cart with 2 lines gives 5, and null OrderLines
                    // adds 0.
                    experimentParticipant.NumberOfOrderLines += cart.OrderLines?.Count ?? 0;
                    experimentParticipant.OrderSubtotal += customerOrderUtilities.GetOrderSubtotalWithOrderDiscounts(cart);
                    // Saves right away for the participant changes, before the chain continues.
                    unitOfWork.Save();
                }
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
