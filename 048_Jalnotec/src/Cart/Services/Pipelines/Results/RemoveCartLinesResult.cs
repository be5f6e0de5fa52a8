namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The outcome of taking several lines off a cart.
    /// </summary>
    public class RemoveCartLinesResult : PipeResultBase
    {
    }
}
