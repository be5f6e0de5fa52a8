/*
 * Holds one audit record: when it happened, the user, the address, the action and a free-text
 * description.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Common.Providers;

  [Table("Audit")]
  public class Audit : EntityBase
  {
    /// <summary>
    /// Stamped from DateTimeProvider.Current.Now when the object is built, unless it is assigned
    /// later.
    /// </summary>
    public virtual DateTimeOffset AuditDate { get; set; } = DateTimeProvider.Current.Now;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string UserName { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string IPAddress { get; set; } = string.Empty;

    [Required(AllowEmptyStrings = true)]
    [StringLength(255)]
    public virtual string Action { get; set; } = string.Empty;

    /// <summary>
    /// Unlike the other strings, this one has no StringLength, so validation puts no cap on its
    /// length.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    public virtual string Description { get; set; } = string.Empty;
  }
}
