/*
 * Carries the cart whose handling charges the CalculateHandling pipes, such as CalculatePercent,
 * compute.
 */
namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class CalculateHandlingParameter : PipeParameterBase
    {
        public CustomerOrder Cart { get; set; }
    }
}
