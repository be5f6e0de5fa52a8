/*
 * Identifies one cart line by its required id, with an optional cart id and flags for modification
 * access and hidden products.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class GetCartLineParameter : ParameterBase
    {
        /// <summary>
        /// The line id is required here, while CartId may stay null.
        /// </summary>
        public GetCartLineParameter(Guid cartLineId)
        {
            this.CartLineId = cartLineId;
        }

        public Guid? CartId { get; set; }

        public Guid CartLineId { get; set; }

        public bool ForModification { get; set; }

        public bool GetHiddenProducts { get; set; }
    }
}
