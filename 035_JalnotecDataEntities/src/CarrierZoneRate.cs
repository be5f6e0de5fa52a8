/*
 * Gives a zone's rate at a given weight. CarrierZoneId then Weight form the natural key, so each
 * zone has one rate per weight.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("CarrierZoneRate")]
  public class CarrierZoneRate : EntityBase
  {
    [NaturalKeyField(Order = 0)]
    public virtual Guid CarrierZoneId { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual decimal Weight { get; set; }

    public virtual decimal Rate { get; set; }

    public virtual CarrierZone CarrierZone { get; set; }
  }
}
