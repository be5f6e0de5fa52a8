namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateGetCartLineResult
{
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// Create the Get Cart Line Result - Used when getting a cart.
    /// </summary>
    public sealed class CreateGetCartLineResult : IPipe<CreateGetCartLineResultParameter, CreateGetCartLineResultResult>
    {
        private readonly IOrderLineUtilities orderLineUtilities;
        public CreateGetCartLineResult(IOrderLineUtilities orderLineUtilities)
        {
            this.orderLineUtilities = orderLineUtilities;
        }

        /// <summary>
        /// A new list is built on each read; the statuses are compared without regard to case in
        /// Execute.
        /// </summary>
        private List<string> QuoteRequiredStatuses => new List<string>
        {
            "Cart",
            "Saved",
            "QuoteRequested",
            "AwaitingApproval",
            "QuoteCreated",
            "Requisition"
        };

        /// <summary>
        /// Gets the order in which this pipe will be executed - This number determines if the pipe gets executed before or after other pipes.
        /// </summary>
        public int Order => 100;

        /// <summary>
        /// Executes <see cref="IPipe{CreateGetCartLineResultParameter, CreateGetCartLineResultResult}" />.
        /// </summary>
        /// <param name="unitOfWork">The <see cref="IUnitOfWork" />.</param>
        /// <param name="parameter">The <see cref="CreateGetCartLineResultParameter" />.</param>
        /// <param name="result">The <see cref="CreateGetCartLineResultResult" />.</param>
        /// <returns>The <see cref="CreateGetCartLineResultResult" />.</returns>
        public CreateGetCartLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetCartLineResultParameter parameter, CreateGetCartLineResultResult result)
        {
            // Matched without regard to case; when the line's unit is not among the product's
            // units, the quantity per base unit falls back to 1 and availability to the product's
            // own.
            var activeUnitOfMeasure = parameter.ProductDto.ProductUnitOfMeasures.FirstOrDefault(u => u.UnitOfMeasure.EqualsIgnoreCase(parameter.CartLine.UnitOfMeasure));
            var cart = parameter.GetCartResult.Cart;
            // These status and type pairs mean a quote is being worked on, which suppresses the
            // quote-required flag even when the status is in the list.
            var isQuoting = cart.Status == "QuoteProposed" ||
                            (cart.Type == "Job" && cart.Status == "Cart") ||
                            (cart.Type == "Quote" && cart.Status == "AwaitingApproval");
            result.GetCartLineResult = new GetCartLineResult
            {
                GetCartResult = parameter.GetCartResult,
                CartLine = parameter.CartLine,
                ProductDto = parameter.ProductDto,
                QtyPerBaseUnitOfMeasure = activeUnitOfMeasure?.QtyPerBaseUnitOfMeasure ?? 1.0M,
                BreakPrices = parameter.ProductDto.Pricing?.UnitRegularBreakPrices,
                IsDiscounted = parameter.ProductDto.Pricing?.IsOnSale == true || parameter.CartLine.PromotionResult != null,
                ExtendedUnitNetPrice = this.orderLineUtilities.GetTotalNetPrice(parameter.CartLine),
                QuoteRequired = parameter.ProductDto.QuoteRequired && this.QuoteRequiredStatuses.Any(s => s.EqualsIgnoreCase(cart.Status)) && isQuoting is false,
            };
            // This writes to the ProductDto shared with the result, so later pipes such as
            // GetInventory see and may replace this availability.
            result.GetCartLineResult.ProductDto.Availability = activeUnitOfMeasure?.Availability ?? parameter.ProductDto.Availability;
            return result;
        }
    }
}
