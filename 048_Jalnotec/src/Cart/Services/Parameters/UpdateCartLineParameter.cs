/*
 * Input for the cart-line update handlers: the target cart id and the DTO with the requested
 * changes.
 */
using System;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class UpdateCartLineParameter : ParameterBase
    {
        /// <summary>
        /// A null DTO is accepted here; GetCartLine rejects it later with NotFound.
        /// </summary>
        public UpdateCartLineParameter(CartLineDto cartLineDto)
        {
            this.CartLineDto = cartLineDto;
        }

        public Guid? CartId { get; set; }

        public CartLineDto CartLineDto { get; set; }
    }
}
