namespace Jalnotec.Cart.Services.Pipelines.Pipes.CalculateHandling
{
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// Checks if calculation is needed - Used when calculating handling.
    /// </summary>
    public sealed class CheckIsCalculationNeeded : IPipe<CalculateHandlingParameter, CalculateHandlingResult>
    {
        private readonly IProductUtilities productUtilities;
        public CheckIsCalculationNeeded(IProductUtilities productUtilities)
        {
            this.productUtilities = productUtilities;
        }

        /// <summary>
        /// Gets the order in which this pipe will be executed - This number determines if the pipe gets executed before or after other pipes.
        /// </summary>
        public int Order => 100;

        /// <summary>
        /// Executes <see cref="IPipe{CalculateHandlingParameter, CalculateHandlingResult}" />.
        /// </summary>
        /// <param name="unitOfWork">The <see cref="IUnitOfWork" />.</param>
        /// <param name="parameter">The <see cref="CalculateHandlingParameter" />.</param>
        /// <param name="result">The <see cref="CalculateHandlingResult" />.</param>
        /// <returns>The <see cref="CalculateHandlingResult" />.</returns>
        public CalculateHandlingResult Execute(IUnitOfWork unitOfWork, CalculateHandlingParameter parameter, CalculateHandlingResult result)
        {
            var cart = parameter.Cart;

            // Charges are reset first so a cart left out of the calculation never keeps an old
            // handling amount.
            cart.HandlingCharges = 0.0M;

            // Punch-out requests, carts with no website, and carts whose lines all need a quote
            // (outside quote carts) need no handling calculation.
            result.IsCalculationNeeded = cart.Status.EqualsIgnoreCase("PunchOutOrderRequest") is false
                                         && cart.Website != null
                                         && cart.OrderLines.Any(o => cart.Type == "Quote" || this.productUtilities.IsQuoteRequired(o.Product) is false);

            return result;
        }
    }
}
