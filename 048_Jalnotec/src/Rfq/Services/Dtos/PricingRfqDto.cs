/*
 * Pricing data for quoting a line. Each decimal is paired with a display string, and Show flags
 * say which prices may be shown. Price breaks, available calculation methods, and validation
 * messages as key/value pairs complete it. Lists may be null unless the code that fills them sets
 * them.
 */
namespace Jalnotec.Rfq.Services.Dtos
{
  using System.Collections.Generic;

  public class PricingRfqDto
  {
    public decimal ListPrice { get; set; }

    public string ListPriceDisplay { get; set; }

    public decimal CustomerPrice { get; set; }

    public string CustomerPriceDisplay { get; set; }

    public decimal UnitCost { get; set; }

    public string UnitCostDisplay { get; set; }

    public decimal MinimumPriceAllowed { get; set; }

    public string MinimumPriceAllowedDisplay { get; set; }

    public decimal MaxDiscountPct { get; set; }

    public decimal MinMarginAllowed { get; set; }

    public bool ShowListPrice { get; set; }

    public bool ShowCustomerPrice { get; set; }

    public bool ShowUnitCost { get; set; }

    public bool HasAdvancedConfiguration { get; set; }

    public List<Jalnotec.Core.Plugins.Pricing.BreakPriceDto> PriceBreaks { get; set; }

    public IList<CalculationMethodDto> CalculationMethods { get; set; }

    public List<KeyValuePair<string, string>> ValidationMessages { get; set; }
  }
}
