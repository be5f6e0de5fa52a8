/*
 * Holds Level III transaction data as plain classes shaped for System.Xml.Serialization: a
 * Level3Data root, written as a LevelIIIData element, carries one Header plus arrays of Product
 * and Note.
 */
using System;
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.Cenpos.Level3
{
  public class Header
  {
    public string CustomerCode { get; set; }
    public string ShiptofromZIPcode { get; set; }
    public string Destinationcountrycode { get; set; }
    public string VATinvoicereferencenumber { get; set; }
    public decimal VATtaxamountrate { get; set; }
    public decimal Freightshippingamount { get; set; }
    public decimal Dutyamount { get; set; }
    public string Orderdate { get; set; }
    public decimal Discountamount { get; set; }
  }

  [XmlRoot("LevelIIIData")]
  public class Level3Data
  {
    public Header Header { get; set; }
    public Product[] Products { get; set; }
    public Note[] Notes { get; set; }
  }

  public class Note
  {
  }

  /// <summary>
  /// XmlType renames this type, so each array entry is written as a product element.
  /// </summary>
  [XmlType("product")]
  public class Product
  {
    public string ItemCommodityCode { get; set; }
    public string ItemDescription { get; set; }
    public Int32 ItemSequenceNumber { get; set; }
    public decimal LineItemTotal { get; set; }
    public string ProductCode { get; set; }
    public decimal Quantity { get; set; }
    /// <summary>
    /// The getter always returns true and the setter discards its value. Serialization therefore
    /// writes true, and reading XML never changes the property.
    /// </summary>
    public bool Selected { get => true; set { } }
    public decimal UnitCost { get; set; }
    public string UnitofMeasureCode { get; set; }
  }
}
