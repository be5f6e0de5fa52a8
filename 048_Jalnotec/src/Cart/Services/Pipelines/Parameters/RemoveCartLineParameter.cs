/*
 * Names a cart and the line to remove from it.
 */
namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class RemoveCartLineParameter : PipeParameterBase
    {
        public CustomerOrder Cart { get; set; }

        public OrderLine CartLine { get; set; }

        /// <summary>
        /// The add-cart-line RemoveCartLine pipe does not set this, so it keeps its default of
        /// false there.
        /// </summary>
        public bool RenumberLines { get; set; }
    }
}
