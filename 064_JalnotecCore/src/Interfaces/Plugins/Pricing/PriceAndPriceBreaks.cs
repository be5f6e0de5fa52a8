/*
 * Holds a price with its currency code, a list of quantity break prices, sale and regular-price
 * flags, and a currency rate.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Pricing;

using System.Collections.Generic;

public class PriceAndPriceBreaks
{
  public List<ProductPrice> PriceBreaks { get; set; }

  public bool IsSalePrice { get; set; }

  public bool IsUnitRegularPrice { get; set; }

  public decimal CurrencyRate { get; set; }

  public decimal Price { get; private set; }

  public string CurrencyCode { get; private set; }

  /// <summary>
  /// Price and CurrencyCode have private setters, so this virtual method is the only way to set
  /// them, and it sets both together.
  /// </summary>
  public virtual void SetPrice(decimal price, string currencyCode)
  {
    Price = price;
    CurrencyCode = currencyCode;
  }
}
