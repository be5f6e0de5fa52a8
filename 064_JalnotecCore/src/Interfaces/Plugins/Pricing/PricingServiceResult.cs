namespace Jalnotec.Core.Interfaces.Plugins.Pricing;

using System.Collections.Generic;
using Jalnotec.Core.Plugins.Inventory;
using ProtoBuf;

/// <summary>
/// The ProtoMember numbers are the wire identity; reusing or renumbering one breaks reading any
/// data already stored in this format.
/// </summary>
[ProtoContract]
public class PricingServiceResult
{
  public PricingServiceResult()
  {
    this.AdditionalResults = new Dictionary<string, string>();
  }

  /// <summary>
  /// The "list" price for the item in the customer's *base* currency.
  /// </summary>
  [ProtoMember(1)]
  public decimal UnitListPrice { get; set; }

  [ProtoMember(2)]
  public string UnitListPriceDisplay { get; set; }

  /// <summary>
  /// The "list" price for this item in the customer's *base* currency, adjusted for the ordered quantity
  /// </summary>
  [ProtoMember(3)]
  public decimal ExtendedUnitListPrice { get; set; }

  [ProtoMember(4)]
  public string ExtendedUnitListPriceDisplay { get; set; }

  /// <summary>
  /// The "regular" price for the item in the customer's *base* currency.
  /// </summary>
  [ProtoMember(5)]
  public decimal UnitRegularPrice { get; set; }

  [ProtoMember(6)]
  public string UnitRegularPriceDisplay { get; set; }

  /// <summary>
  /// The "regular" price for the item in the customer's *base* currency, adjusted for the ordered quantity
  /// </summary>
  [ProtoMember(7)]
  public decimal ExtendedUnitRegularPrice { get; set; }

  [ProtoMember(8)]
  public string ExtendedUnitRegularPriceDisplay { get; set; }

  [ProtoMember(9)]
  public decimal UnitCost { get; set; }

  [ProtoMember(10)]
  public string UnitCostDisplay { get; set; }

  [ProtoMember(11)]
  public bool IsOnSale { get; set; }

  [ProtoMember(12)]
  public IList<ProductPrice> UnitListBreakPrices { get; set; }

  [ProtoMember(13)]
  public IList<ProductPrice> UnitRegularBreakPrices { get; set; }

  [ProtoMember(14)]
  public Dictionary<string, string> AdditionalResults { get; set; }

  [ProtoMember(15)]
  public decimal CurrencyRate { get; set; }

  [ProtoMember(16)]
  public string UnitOfMeasure { get; set; }

  [ProtoMember(17)]
  public bool RequiresRealTimePrice { get; set; }

  [ProtoMember(18)]
  public decimal UnitListPriceWithVat { get; set; }

  [ProtoMember(19)]
  public string UnitListPriceWithVatDisplay { get; set; }

  [ProtoMember(20)]
  public decimal ExtendedUnitListPriceWithVat { get; set; }

  [ProtoMember(21)]
  public string ExtendedUnitListPriceWithVatDisplay { get; set; }

  [ProtoMember(22)]
  public decimal UnitRegularPriceWithVat { get; set; }

  [ProtoMember(23)]
  public string UnitRegularPriceWithVatDisplay { get; set; }

  [ProtoMember(24)]
  public decimal ExtendedUnitRegularPriceWithVat { get; set; }

  [ProtoMember(25)]
  public string ExtendedUnitRegularPriceWithVatDisplay { get; set; }

  [ProtoMember(26)]
  public decimal VatMinusExtendedUnitRegularPrice { get; set; }

  [ProtoMember(27)]
  public decimal VatRate { get; set; }

  /// <summary>
  /// Has no ProtoMember, so it is lost when the result goes through protobuf serialization.
  /// </summary>
  public GetInventoryResult GetInventoryResult { get; set; }
}
