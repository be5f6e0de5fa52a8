/*
 * Adds one product line to the cart through the cart pipeline, filling defaults for quantity, unit
 * of measure, cost code and notes. It uses the product DTO set by GetProduct and the custom
 * properties built by CopyCustomProperties. When the pipeline rejects a line it has already placed
 * in the cart, the line is removed from the cart and deleted before the error is returned. On
 * success, the new order line and the quantity-adjusted flag are stored for RecalculateCart and
 * the caller.
 */
using System.Linq;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineHandler
{
    [DependencyName("AddCartLine")]
    public sealed class AddCartLine : HandlerBase<AddCartLineParameter, AddCartLineResult>
    {
        #region Dependencies

        private ICartPipeline cartPipeline;

        #endregion

        public AddCartLine(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }
        
        public override int Order => 800;
        
        public override AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            // Reuses the entity passed in from AddCartLines, or loads it by the DTO's Id and
            // stores it back on the parameter.
            var product = parameter.Product ?? (parameter.Product = unitOfWork.GetRepository<Product>().Get(result.ProductDto.Id));

            // Null notes become an empty string.
            var notes = parameter.CartLineDto.Notes ?? string.Empty;
            var cart = result.GetCartResult.Cart;

            // The line's own cost code is used only when the cart allows editing cost codes and
            // the code is not blank. Otherwise the ship-to's default is used, or an empty string
            // when there is no ship-to or default.
            var costCode = result.GetCartResult.CanEditCostCode && !parameter.CartLineDto.CostCode.IsBlank()
                ? parameter.CartLineDto.CostCode
                : cart.ShipTo?.DefaultCostCode ?? string.Empty;

            // Example: the line asks for "cs" and the product lists "CS", so "cs" is kept because
            // the match ignores case; an unlisted unit falls back to the product's default unit.
            var unitOfMeasure = result.ProductDto.ProductUnitOfMeasures.Any(o => o.UnitOfMeasure.EqualsIgnoreCase(parameter.CartLineDto.UnitOfMeasure)) ? parameter.CartLineDto.UnitOfMeasure : result.ProductDto.UnitOfMeasure;
            var addCartLineParameter = new Pipelines.Parameters.AddCartLineParameter
                {
                    Cart = cart,
                    Product = product,
                    QtyOrdered = parameter.CartLineDto.QtyOrdered ?? 1.0M,
                    UnitOfMeasure = unitOfMeasure,
                    CostCode = costCode,
                    Notes = notes,
                    CustomProperties = result.CustomProperties,
                    VmiBinId = parameter.CartLineDto.VmiBinId
                };
            var addCarLineResult = this.cartPipeline.AddCartLine(addCartLineParameter);
            if (addCarLineResult.ResultCode != ResultCode.Success)
            {
                // A pipe that refuses the line after the pipeline put it in the cart (SetVmiBin) takes it out
                // again: the service's unit of work is saved with an error result too.
                if (addCarLineResult.WasAdded)
                {
                    // Removes the line both from the in-memory cart collection and from the
                    // repository.
                    cart.OrderLines.Remove(addCarLineResult.CartLine);
                    unitOfWork.GetRepository<OrderLine>().Delete(addCarLineResult.CartLine);
                }

                return this.CreateErrorServiceResult(result, addCarLineResult.SubCode, addCarLineResult.Message);
            }

            // RecalculateCart reads OrderLine to find the order to price and the line id.
            result.OrderLine = addCarLineResult.CartLine;
            result.IsQtyAdjusted = addCarLineResult.IsQtyAdjusted;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
