/*
 * Input for adding one line to a cart: the line DTO, an optional target cart, an optional
 * preloaded cart result, product and product DTO, and a flag to skip recalculation.
 */
using System;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Parameters
{
    public class AddCartLineParameter : ParameterBase
    {
        /// <summary>
        /// This constructor accepts any DTO, null included, without checks.
        /// </summary>
        public AddCartLineParameter(CartLineDto cartLineDto)
        {
            this.CartLineDto = cartLineDto;
        }

        /// <summary>
        /// This constructor rejects a null DTO. When a product is given, the DTO's ProductId must
        /// be set and equal product.Id, or ArgumentException is thrown; a null product is accepted
        /// as is.
        /// </summary>
        public AddCartLineParameter(CartLineDto cartLineDto, Product product)
        {
            this.CartLineDto = cartLineDto ?? throw new ArgumentNullException("cartLineDto");
            if (product != null)
            {
                Guid? productId = cartLineDto.ProductId;
                if (!productId.HasValue || product.Id != productId.Value)
                    throw new ArgumentException("cartLineDto.ProductId and product.Id do not match.");
            }
            this.Product = product;
        }

        public Guid? CartId { get; set; }

        public CartLineDto CartLineDto { get; set; }

        public bool SkipRecalculateCart { get; set; }

        public GetCartResult GetCartResult { get; set; }

        public ProductDto ProductDto { get; set; }

        public Product Product { get; set; }
    }
}
