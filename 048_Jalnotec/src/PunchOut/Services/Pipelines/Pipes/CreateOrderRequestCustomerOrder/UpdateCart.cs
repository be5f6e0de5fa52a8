/*
 * Submits the finished punch-out order through the cart service. It copies the header values set
 * by the earlier pipes into an UpdateCartParameter with status Submitted. Promotion and tax
 * recalculation flags on the order are cleared first. The bill-to customer's terms code goes in
 * both as the terms code and, when not blank, as the payment method name. A failed update ends the
 * pipe with a ValidationError result and the service's message; otherwise an info message is
 * added.
 */
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateOrderRequestCustomerOrder;

public sealed class UpdateCart : IPipe<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>
{
    private readonly ICartService cartService;

    public UpdateCart(ICartService cartService)
    {
        this.cartService = cartService;
    }

    public int Order => 1100;
    
    public CreateOrderRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateOrderRequestCustomerOrderParameter parameter, CreateOrderRequestCustomerOrderResult result)
    {
        // Both flags are cleared on the order entity itself before the cart service is called.
        result.CustomerOrder.RecalculatePromotions = false;
        result.CustomerOrder.RecalculateTax = false;
        
        // Falls back to the request's user profile when the order has no placed-by profile.
        var userProfile = result.CustomerOrder.PlacedByUserProfile ?? parameter.PunchOutOrderRequest.UserProfile;

        // BillToId and ShipToId are read from the order's Customer and ShipTo, so both must be
        // non-null here. Example for the payment method: terms code "NET30" gives a
        // PaymentMethodDto named "NET30", while a blank terms code gives null.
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
            PaymentMethod = result.CustomerOrder.Customer.TermsCode.IsNotBlank()
                ? new PaymentMethodDto
                {
                    Name = result.CustomerOrder.Customer.TermsCode,
                }
                : null,
        };

        var updateCartResult = cartService.UpdateCart(updateCartParameter);
            
        if (updateCartResult.ResultCode != ResultCode.Success)
        {
            // An update failure returns with the cart service's message, and no info message is
            // added.
            return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ValidationError, updateCartResult.Message);
        }

        var punchOutOrderRequestMessage = new PunchOutOrderRequestMessage
        {
            PunchOutOrderRequest = parameter.PunchOutOrderRequest,
            ValidationMessageType = Enums.PunchOutOrderRequestMessageType.Info.ToString(),
            Message = "Finished updating cart.",
        };

        parameter.PunchOutOrderRequest.PunchOutOrderRequestMessages.Add(punchOutOrderRequestMessage);

        return result;
    }
}
