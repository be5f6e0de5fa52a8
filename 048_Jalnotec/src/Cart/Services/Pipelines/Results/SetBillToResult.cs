namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The outcome of setting the cart's bill-to.
    /// </summary>
    public class SetBillToResult : PipeResultBase
    {
    }
}
