/*
 * Holds only the cart that the get-cart-data-set pipes read.
 */
namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class GetCartDataSetParameter : PipeParameterBase
    {
        public CustomerOrder Cart { get; set; }
    }
}
