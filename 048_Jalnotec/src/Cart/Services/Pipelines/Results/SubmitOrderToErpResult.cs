namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// The outcome of sending a submitted order to the ERP.
    /// </summary>
    public class SubmitOrderToErpResult : PipeResultBase
    {
    }
}
