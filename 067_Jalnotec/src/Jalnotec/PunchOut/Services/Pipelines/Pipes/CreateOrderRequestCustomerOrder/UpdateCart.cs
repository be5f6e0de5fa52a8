/*
 * Submits the punch-out order through the cart service's UpdateCart. The call carries over the
 * user, bill-to, ship-to, ship via, notes, PO number, VAT number and the bill-to's terms code.
 * Before the call, the pipe turns off the order's promotion and tax recalculation flags. A failed
 * update ends the pipe with an error result carrying the service message, and a successful one
 * appends a finished message. With the highest Order value shown (1100), it runs after repricing.
 */
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Enums;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder
{
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class UpdateCart : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
    {
        private readonly ICartService cartService;

        public int Order => 1100;

        public UpdateCart(ICartService cartService) => this.cartService = cartService;

        public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
        {
            // Both flags are cleared on the order before UpdateCart is called, so the update sees
            // them off.
            result.CustomerOrder.RecalculatePromotions = false;
            result.CustomerOrder.RecalculateTax = false;
            // Prefers the user who placed the order. The request's user profile is used only when
            // PlacedByUserProfile is null.
            var userProfile = result.CustomerOrder.PlacedByUserProfile ?? parameter.PunchOutOrderRequest.UserProfile;
            // Customer and ShipTo are dereferenced without null checks, so both must be set by
            // earlier pipes or this throws. The terms code also serves as the payment method name,
            // and a blank terms code gives a null payment method.
            var updateCartParameter = new UpdateCartParameter
                {
                    CartId = result.CustomerOrder.Id,
                    Status = "Submitted",
                    UserProfileId = userProfile.Id,
                    BillToId = result.CustomerOrder.Customer.Id,
                    ShipToId = result.CustomerOrder.ShipTo.Id,
                    ShipViaId = result.CustomerOrder.ShipViaId,
                    Notes = result.CustomerOrder.Notes,
                    PoNumber = result.CustomerOrder.CustomerPO,
                    CustomerVatNumber = result.CustomerOrder.CustomerVatNumber,
                    TermsCode = result.CustomerOrder.Customer.TermsCode,
                    PaymentMethod = !string.IsNullOrWhiteSpace(result.CustomerOrder.Customer.TermsCode)
                        ? new PaymentMethodDto { Name = result.CustomerOrder.Customer.TermsCode }
                        : null,
                };

            var updateCartResult = this.cartService.UpdateCart(updateCartParameter);
            if (updateCartResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.PipelineError, updateCartResult.Message);
            }

            parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(new PunchOutOrderRequestMessage { PunchOutOrderRequest = parameter.PunchOutOrderRequest, ValidationMessageType = PunchOutOrderRequestMessageType.Info.ToString(), Message = "Finished updating cart." });

            return result;
        }
    }
}
