namespace Jalnotec.Cart.Services.Results
{
    using System;
    using Jalnotec.Core.Services;

    /// <summary>
    /// The removed cart line and the cart it was taken from.
    /// </summary>
    public class RemoveCartLineResult : ResultBase
    {
        public Guid ProductId { get; set; }

        /// <summary>
        /// What is left on hand of the line's product, or -1 where inventory does not limit it.
        /// </summary>
        public decimal QtyLeft { get; set; }

        public GetCartResult GetCartResult { get; set; }

        public GetCartLineResult GetCartLineResult { get; set; }
    }
}
