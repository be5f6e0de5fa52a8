namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The outcome of setting the cart's ship-to; IsShipToChanged when it differs from the one before.
    /// </summary>
    public class SetShipToResult : PipeResultBase
    {
        public bool IsShipToChanged { get; set; }
    }
}
