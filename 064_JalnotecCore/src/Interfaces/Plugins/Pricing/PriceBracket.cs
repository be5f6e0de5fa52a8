/*
 * Holds one price bracket: an adjustment type, a price basis, two amounts and the quantity at
 * which the break applies.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Pricing;

public class PriceBracket
{
  public string AdjustmentType { get; set; }

  public decimal Amount { get; set; }

  public decimal AltAmount { get; set; }

  public decimal BreakQty { get; set; }

  public string PriceBasis { get; set; }
}
