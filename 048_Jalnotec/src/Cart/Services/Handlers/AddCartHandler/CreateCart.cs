/*
 * Pipeline handler for AddCartParameter that builds a new cart order through
 * IAlternateCartOrderCreator. It copies the parameter's notes and VmiLocationId onto the order,
 * sets its status to AlternateCart, stores it in the result and passes control on. Its Order of
 * 800 falls between SetCustomerToContext at 700 and GetCart at 900.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.AddCartHandler
{
    [DependencyName("CreateCart")]
    public sealed class CreateCart : HandlerBase<AddCartParameter, AddCartResult>
    {
        private readonly IAlternateCartOrderCreator alternateCartOrderCreator;

        public CreateCart(IAlternateCartOrderCreator alternateCartOrderCreator)
        {
            this.alternateCartOrderCreator = alternateCartOrderCreator;
        }

        public override int Order => 800;

        public override AddCartResult Execute(IUnitOfWork unitOfWork, AddCartParameter parameter, AddCartResult result)
        {
            CustomerOrder cart = alternateCartOrderCreator.CreateAlternateCartOrder();
            cart.Notes = parameter.Notes;
            cart.Status = "AlternateCart";
            cart.VmiLocationId = parameter.VmiLocationId;
            // GetCart reads result.Cart.Id, so this assignment must happen before that handler
            // runs.
            result.Cart = cart;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
