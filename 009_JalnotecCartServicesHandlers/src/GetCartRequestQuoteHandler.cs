/*
 * Counts the cart lines whose product needs a quote and, when every line does, turns off checkout
 * on the cart result. Results that cannot request a quote pass straight on. It reads the cart
 * already placed on the result, so that cart must be set before this handler runs.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Linq;

    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("GetCartRequestQuoteHandler")]
    public class GetCartRequestQuoteHandler : HandlerBase<GetCartParameter, GetCartResult>
    {
        protected readonly Lazy<IProductUtilities> ProductUtilities;

        public GetCartRequestQuoteHandler(Lazy<IProductUtilities> productUtilities)
        {
            this.ProductUtilities = productUtilities;
        }

        public override int Order => 800;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            if (!result.CanRequestQuote)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cart = result.Cart;

            // Each line's product is checked through the lazily created product utilities, and the
            // count stays on the result for later readers.
            result.QuoteRequiredCount = cart.OrderLines.Count(l => this.ProductUtilities.Value.IsQuoteRequired(l.Product));
            
            // Example: three lines that all need a quote give 3 == 3 and disable checkout, while
            // two of three leave CanCheckOut as it was. An empty cart gives 0 == 0, so it disables
            // checkout as well.
            if (result.QuoteRequiredCount == cart.OrderLines.Count)
            {
                result.CanCheckOut = false;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
