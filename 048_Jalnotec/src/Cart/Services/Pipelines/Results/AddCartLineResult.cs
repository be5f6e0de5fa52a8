namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The cart line that was added or, for an existing line, increased.
    /// </summary>
    public class AddCartLineResult : PipeResultBase
    {
        public OrderLine CartLine { get; set; }

        public bool WasAdded { get; set; }

        public bool IsQtyAdjusted { get; set; }
    }
}
