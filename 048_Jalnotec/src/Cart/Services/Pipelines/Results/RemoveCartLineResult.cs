namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// Whether the line was taken off the cart.
    /// </summary>
    public class RemoveCartLineResult : PipeResultBase
    {
        public bool WasRemoved { get; set; }
    }
}
