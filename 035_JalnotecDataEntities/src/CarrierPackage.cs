/*
 * Defines a named package size for a carrier in the CarrierPackage table, with height, length,
 * width and weight as decimals. It is archived by clearing IsActive, and Archive, Restore,
 * Archived and ApplyArchived work the same way they do for attribute values.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using System.Linq;
  using System.Linq.Dynamic.Core;
  using System.Linq.Expressions;
  using Jalnotec.Common.Extensions;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Data.Interfaces;

  [Table("CarrierPackage")]
  public class CarrierPackage : EntityBase, IArchivable<CarrierPackage>
  {
    public virtual Carrier Carrier { get; set; }

    /// <summary>
    /// CarrierId then Name form the natural key, so in key terms each name is used once per
    /// carrier.
    /// </summary>
    [NaturalKeyField(Order = 0)]
    public virtual Guid CarrierId { get; set; }

    public virtual bool IsActive { get; set; } = true;

    [Required(AllowEmptyStrings = true)]
    [StringLength(50)]
    [NaturalKeyField(Order = 1)]
    public virtual string Name { get; set; } = string.Empty;

    public virtual decimal Height { get; set; }

    public virtual decimal Length { get; set; }

    public virtual decimal Weight { get; set; }

    public virtual decimal Width { get; set; }

    public void Archive()
    {
      this.IsActive = false;
    }

    public Expression<Func<CarrierPackage, bool>> Archived()
    {
      return o => !o.IsActive;
    }

    public void Restore()
    {
      this.IsActive = true;
    }

    /// <summary>
    /// When isArchived is true, only packages with IsActive false are kept; when false, the Not()
    /// form of the same predicate is applied. The query must hold CarrierPackage elements.
    /// </summary>
    public IQueryable ApplyArchived(IQueryable query, bool isArchived)
    {
      return isArchived ? query.Where(this.Archived()) : query.Where(this.Archived().Not());
    }
  }
}
