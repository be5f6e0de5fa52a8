/*
 * Writes the notes, PO number, terms code and requested delivery date from the update request onto
 * the cart. Each field is left as it is when the request value is null.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("UpdateCartSetPaymentHandler")]
    public class UpdateCartSetPaymentHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        public override int Order => 600;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var cart = result.GetCartResult.Cart;

            cart.Notes = parameter.Notes ?? cart.Notes;
            cart.CustomerPO = parameter.PoNumber ?? cart.CustomerPO;
            cart.TermsCode = parameter.TermsCode ?? cart.TermsCode;
            // An empty string clears the date and null keeps the current one. Any other text goes
            // through DateTimeOffset.Parse, which throws on text it cannot read.
            cart.RequestedDeliveryDate = parameter.RequestedDeliveryDate == string.Empty ? (DateTimeOffset?)null : parameter.RequestedDeliveryDate == null ? cart.RequestedDeliveryDate : DateTimeOffset.Parse(parameter.RequestedDeliveryDate);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
