/*
 * Names a zone for a carrier in the CarrierZone table, with CarrierId then Zone as the natural
 * key. It holds the postal code ranges and weight rates that belong to that zone.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("CarrierZone")]
  public class CarrierZone : EntityBase
  {
    [NaturalKeyField(Order = 0)]
    public virtual Guid CarrierId { get; set; }

    public virtual Carrier Carrier { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    [NaturalKeyField(Order = 1)]
    public virtual string Zone { get; set; } = string.Empty;

    public virtual ICollection<CarrierZonePostalCodeRange> CarrierZonePostalCodeRanges { get; set; } = new HashSet<CarrierZonePostalCodeRange>();

    public virtual ICollection<CarrierZoneRate> CarrierZoneRates { get; set; } = new HashSet<CarrierZoneRate>();
  }
}
