/*
 * Names a cart to remove and whether it is an alternate cart.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class RemoveCartParameter : ParameterBase
    {
        public Guid? CartId { get; set; }

        /// <summary>
        /// This is a nullable bool, so "not stated" is distinct from false.
        /// </summary>
        public bool? IsAlternateCart { get; set; }
    }
}
