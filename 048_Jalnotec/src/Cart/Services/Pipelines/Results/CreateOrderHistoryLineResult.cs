namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The order history line written for one cart line.
    /// </summary>
    public class CreateOrderHistoryLineResult : PipeResultBase
    {
        public OrderHistoryLine OrderHistoryLine { get; set; }
    }
}
