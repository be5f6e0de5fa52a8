namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The outcome of setting the VAT rates on the cart lines.
    /// </summary>
    public class UpdateCartLineVatRatesResult : PipeResultBase
    {
    }
}
