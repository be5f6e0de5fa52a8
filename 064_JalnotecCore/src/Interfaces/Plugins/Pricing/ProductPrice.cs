/*
 * One quantity break price with its display string, plus the price with VAT and its display
 * string, each serialized by protobuf-net under field numbers 1 to 5.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Pricing;

using ProtoBuf;

[ProtoContract]
public class ProductPrice
{
  [ProtoMember(1)]
  public virtual decimal BreakQty { get; set; }

  [ProtoMember(2)]
  public virtual decimal Price { get; set; }

  [ProtoMember(3)]
  public virtual string PriceDisplay { get; set; }

  [ProtoMember(4)]
  public virtual decimal PriceWithVat { get; set; }

  [ProtoMember(5)]
  public virtual string PriceWithVatDisplay { get; set; }
}
