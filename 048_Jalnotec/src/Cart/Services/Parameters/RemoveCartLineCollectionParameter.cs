/*
 * Input for removing cart lines, naming the cart by an optional id.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class RemoveCartLineCollectionParameter : ParameterBase
    {
        public Guid? CartId { get; set; }
    }
}
