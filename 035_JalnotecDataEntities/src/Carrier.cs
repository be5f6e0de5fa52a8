/*
 * Configures a shipping carrier in the Carrier table. It holds enable and live flags, an optional
 * backup carrier, a currency and a rule manager, login and OAuth credentials, service URLs, a
 * rating service name and contact details. It owns packages, zones, ship charges, ship rules and
 * ship vias, and links to customers and websites.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Localization;

  [Table("Carrier")]
  public class Carrier : EntityBase
  {
    public virtual bool Enable { get; set; }

    public virtual bool IsLive { get; set; }

    public virtual bool IsPrimaryCarrier { get; set; }

    /// <summary>
    /// Refers to another Carrier row and is nullable, so a carrier may have no backup.
    /// </summary>
    public virtual Guid? BackUpCarrierId { get; set; }

    public virtual Guid? CurrencyId { get; set; }

    public virtual Carrier BackUpCarrier { get; set; }

    public virtual Currency Currency { get; set; }

    public virtual RuleManager RuleManager { get; set; }

    public virtual Guid? RuleManagerId { get; set; }

    /// <summary>
    /// Name alone is the natural key and is capped at 100 characters.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    [NaturalKeyField]
    public virtual string Name { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    [AllowTranslation]
    public virtual string Description { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string ImagePath { get; set; } = string.Empty;

    /// <summary>
    /// UserName, Password, AccountNumber and AccessKey are plain strings that default to empty. A
    /// carrier without credentials therefore stores empty text rather than null.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string UserName { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string Password { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string AccountNumber { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string AccessKey { get; set; } = string.Empty;

    /// <summary>
    /// With UseOAuth set, rating calls sign in through OAuth with ClientId and ClientSecret.
    /// </summary>
    public virtual bool UseOAuth { get; set; }

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string ClientId { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string ClientSecret { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string LiveUrl { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string TestUrl { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(1024)]
    public virtual string TrackingUrl { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to the text None rather than to empty, and allows up to 500 characters.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    [StringLength(500)]
    public virtual string RatingService { get; set; } = "None";

    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string ContactName { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    public virtual string ContactPhone { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(100)]
    public virtual string ContactEmail { get; set; } = string.Empty;

    /// <summary>
    /// These collections start as empty HashSets, so code can add to them on a new carrier without
    /// a null check.
    /// </summary>
    public virtual ICollection<CarrierPackage> CarrierPackages { get; set; } = new HashSet<CarrierPackage>();

    public virtual ICollection<CarrierZone> CarrierZones { get; set; } = new HashSet<CarrierZone>();

    public virtual ICollection<ShipCharge> ShipCharges { get; set; } = new HashSet<ShipCharge>();

    public virtual ICollection<ShipRule> ShipRules { get; set; } = new HashSet<ShipRule>();

    public virtual ICollection<ShipVia> ShipVias { get; set; } = new HashSet<ShipVia>();

    public virtual ICollection<Customer> Customers { get; set; } = new HashSet<Customer>();

    public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();
  }
}
