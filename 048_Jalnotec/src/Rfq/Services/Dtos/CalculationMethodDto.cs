/*
 * One selectable RFQ pricing calculation method, with discount and margin limits.
 */
namespace Jalnotec.Rfq.Services.Dtos
{
  using Jalnotec.Core.Plugins.Pricing;

  public class CalculationMethodDto
  {
    public RfqCalculationMethod Value { get; set; }

    public string Name { get; set; }

    public string DisplayName { get; set; }

    public decimal MaximumDiscount { get; set; }

    public decimal MinimumMargin { get; set; }
  }
}
