/*
 * Assigns a range of postal codes, stored as strings, to a carrier zone.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("CarrierZonePostalCodeRange")]
  public class CarrierZonePostalCodeRange : EntityBase
  {
    [NaturalKeyField(Order = 0)]
    public virtual Guid CarrierZoneId { get; set; }

    public virtual CarrierZone CarrierZone { get; set; }

    /// <summary>
    /// Only the start is part of the natural key. For example, two ranges in one zone that both
    /// start at 10000, ending at 19999 and at 10999, share a key.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    [NaturalKeyField(Order = 1)]
    public virtual string PostalCodeStartRange { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string PostalCodeEndRange { get; set; } = string.Empty;
  }
}
