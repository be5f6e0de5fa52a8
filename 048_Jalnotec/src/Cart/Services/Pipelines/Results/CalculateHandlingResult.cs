namespace Jalnotec.Cart.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    /// <summary>
    /// IsCalculationNeeded is cleared by the first pipe when the cart needs no handling charge.
    /// </summary>
    public class CalculateHandlingResult : PipeResultBase
    {
        public bool IsCalculationNeeded { get; set; }
    }
}
