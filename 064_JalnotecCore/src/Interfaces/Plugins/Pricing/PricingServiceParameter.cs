/*
 * Carries the inputs for pricing one product: the product id or entity, the ordered quantity,
 * optional bill-to, ship-to, currency rate and order line ids, warehouse, unit of measure, pricing
 * date, a stored procedure name, a config data set, and free-form extra string parameters.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Pricing;

using System;
using System.Collections.Generic;
using System.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

public class PricingServiceParameter : ParameterBase
{
  /// <summary>
  /// QtyOrdered starts at 1 and AdditionalParameters starts empty, so callers can add entries
  /// without a null check; nullable ids stay null and PricingDate stays at its default value.
  /// </summary>
  public PricingServiceParameter(Guid productId)
  {
    this.ProductId = productId;
    this.QtyOrdered = 1;
    this.AdditionalParameters = new Dictionary<string, string>();
  }

  /// <summary>
  /// Copies the listed fields, so Product, ConfigDataSet and OrderLine refer to the same objects as
  /// the source; a null argument throws NullReferenceException on the first read.
  /// </summary>
  public PricingServiceParameter(PricingServiceParameter pricingServiceParameter)
  {
    this.BillToId = pricingServiceParameter.BillToId;
    this.ShipToId = pricingServiceParameter.ShipToId;
    this.ProductId = pricingServiceParameter.ProductId;
    this.Product = pricingServiceParameter.Product;
    this.QtyOrdered = pricingServiceParameter.QtyOrdered;
    this.CurrencyCode = pricingServiceParameter.CurrencyCode;
    this.CurrencyRateId = pricingServiceParameter.CurrencyRateId;
    this.Warehouse = pricingServiceParameter.Warehouse;
    this.UnitOfMeasure = pricingServiceParameter.UnitOfMeasure;
    this.PricingDate = pricingServiceParameter.PricingDate;
    this.PricingStoredProcedure = pricingServiceParameter.PricingStoredProcedure;
    this.ConfigDataSet = pricingServiceParameter.ConfigDataSet;
    this.OrderLineId = pricingServiceParameter.OrderLineId;
    this.OrderLine = pricingServiceParameter.OrderLine;
    // Builds a new dictionary from the source's entries, so adding or removing parameters on the
    // copy leaves the source unchanged; a null source dictionary makes this constructor throw
    // ArgumentNullException.
    this.AdditionalParameters = new Dictionary<string, string>(pricingServiceParameter.AdditionalParameters);
  }

  public Guid? BillToId { get; set; }

  public Guid? ShipToId { get; set; }

  public Guid ProductId { get; set; }

  public Product Product { get; set; }

  public decimal QtyOrdered { get; set; }

  public string CurrencyCode { get; set; }

  public Guid? CurrencyRateId { get; set; }

  public string Warehouse { get; set; }

  public string UnitOfMeasure { get; set; }

  public DateTimeOffset PricingDate { get; set; }

  public string PricingStoredProcedure { get; set; }

  public DataSet ConfigDataSet { get; set; }

  public Guid? OrderLineId { get; set; }

  public OrderLine OrderLine { get; set; }

  public Guid? CustomerOrderId { get; set; }

  public Dictionary<string, string> AdditionalParameters { get; set; }
}
