/*
 * Adds the requested quantities to the new job cart, at Order 700. For each requested line with a
 * positive quantity, it copies the matching line of the loaded job and sets the requested
 * quantity, the unit of measure and zero shipped. It then adds the copy to the cart in
 * GetCartResult through the cart pipeline. The first failed add stops the chain with that add's
 * sub code and message.
 */
namespace Jalnotec.JobQuote.Services.Handlers.UpdateJobQuoteHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;

    [DependencyName("CopyOrderLines")]
    public sealed class CopyOrderLines : HandlerBase<UpdateJobQuoteParameter, UpdateJobQuoteResult>
    {
        private readonly Lazy<IOrderLineUtilities> _orderLineUtilities;
        private readonly Lazy<ICartPipeline> _cartPipeline;
        public CopyOrderLines(Lazy<IOrderLineUtilities> orderLineUtilities, Lazy<ICartPipeline> cartPipeline)
        {
            this._orderLineUtilities = orderLineUtilities;
            this._cartPipeline = cartPipeline;
        }

        public override int Order => 700;

        public override UpdateJobQuoteResult Execute(IUnitOfWork unitOfWork, UpdateJobQuoteParameter parameter, UpdateJobQuoteResult result)
        {
            // Lines with a null, zero or negative QtyOrdered are skipped, so a request of 0 for a
            // line leaves it out of the new job.
            foreach (var orderQuantity in parameter.JobQuoteLineCollection.Where(x => x.QtyOrdered > 0).ToList())
            {
                // SingleOrDefault throws if two job lines share the id. An id not in the job is
                // skipped here, and ValidateContext rejects such ids earlier.
                var orderLine = result.GetJobQuoteResult.Cart.OrderLines.SingleOrDefault(x => x.Id == orderQuantity.OrderLineId);
                if (orderLine == null)
                {
                    continue;
                }

                var newOrderLine = this._orderLineUtilities.Value.Copy(orderLine);
                // GetValueOrDefault never falls back to 0 here, because the filter kept only
                // values above zero.
                this._orderLineUtilities.Value.SetQtyOrdered(newOrderLine, orderQuantity.QtyOrdered.GetValueOrDefault());
                newOrderLine.UnitOfMeasure = orderLine.UnitOfMeasure;
                // QtyShipped is reset so the new job line starts with nothing shipped.
                newOrderLine.QtyShipped = 0;

                var addResult = this._cartPipeline.Value.AddCartLine(new AddCartLineParameter { Cart = result.GetCartResult.Cart, CartLine = newOrderLine });
                if (addResult.ResultCode != ResultCode.Success)
                {
                    // The remaining requested lines are not processed, and the error carries the
                    // pipeline's own sub code and message.
                    return this.CreateErrorServiceResult(result, addResult.SubCode, addResult.Message);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
