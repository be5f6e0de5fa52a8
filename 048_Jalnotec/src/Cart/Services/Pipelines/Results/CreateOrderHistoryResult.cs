namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The order history written for a submitted cart.
    /// </summary>
    public class CreateOrderHistoryResult : PipeResultBase
    {
        public OrderHistory OrderHistory { get; set; }
    }
}
