/*
 * Names one cart line to remove by a required id, with an optional cart id.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class RemoveCartLineParameter : ParameterBase
    {
        public RemoveCartLineParameter(Guid cartLineId)
        {
            this.CartLineId = cartLineId;
        }

        public Guid? CartId { get; set; }

        public Guid CartLineId { get; set; }
    }
}
