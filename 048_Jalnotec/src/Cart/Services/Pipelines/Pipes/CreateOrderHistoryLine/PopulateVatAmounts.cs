namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistoryLine
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// Populates Order Line VAT Amounts - Used when creating an Order History Line.
    /// </summary>
    public sealed class PopulateVatAmounts : IPipe<CreateOrderHistoryLineParameter, CreateOrderHistoryLineResult>
    {
        /// <summary>
        /// Gets the order in which this pipe will be executed - This number determines if the pipe gets executed before or after other pipes.
        /// </summary>
        public int Order => 700;

        /// <summary>
        /// Executes <see cref="IPipe{CreateOrderHistoryLineParameter, CreateOrderHistoryLineResult}" />.
        /// </summary>
        /// <param name="unitOfWork">The <see cref="IUnitOfWork" />.</param>
        /// <param name="parameter">The <see cref="CreateOrderHistoryLineParameter" />.</param>
        /// <param name="result">The <see cref="CreateOrderHistoryLineResult" />.</param>
        /// <returns>The <see cref="CreateOrderHistoryLineResult" />.</returns>
        public CreateOrderHistoryLineResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryLineParameter parameter, CreateOrderHistoryLineResult result)
        {
            // Without VAT details the history line keeps whatever earlier pipes set, so the
            // with-VAT prices are left untouched as well, not only the tax amount and rate.
            if (parameter.OrderLine.OrderLineVat is null)
            {
                return result;
            }

            // All four fields are copied together so the with-VAT prices and the tax rate and
            // amount on the history line always come from the same order line.
            result.OrderHistoryLine.UnitPriceWithVat = parameter.OrderLine.UnitPriceWithVat;
            result.OrderHistoryLine.NetPriceWithVat = parameter.OrderLine.NetPriceWithVat;
            result.OrderHistoryLine.TaxAmount = parameter.OrderLine.OrderLineVat.VatAmount;
            result.OrderHistoryLine.TaxRate = parameter.OrderLine.OrderLineVat.VatRate;

            return result;
        }
    }
}
