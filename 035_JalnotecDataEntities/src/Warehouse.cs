/*
 * Persists a warehouse row with its address, contact, map coordinates, pickup settings and links
 * to products, websites and other warehouses, and archives it softly through a deactivation time.
 * Archive stamps DeactivateOn with the current time and Restore clears it. Archived builds the
 * predicate that ApplyArchived keeps or negates to return either the archived or the live rows of
 * a query.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Linq.Expressions;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Interfaces;

    [Table("Warehouse")]
    public class Warehouse : EntityBase, IArchivable<Warehouse>, IWarehouse
    {
        /// <summary>
        /// Required with AllowEmptyStrings rejects null but accepts an empty string, and each such
        /// string starts as string.Empty, so a new warehouse passes validation before its fields
        /// are filled.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address2 { get; set; } = string.Empty;

        /// <summary>
        /// Both self-referencing warehouse collections start as empty HashSets, so items can be
        /// added without a null check.
        /// </summary>
        public virtual ICollection<Warehouse> AlternateWarehouses { get; set; } = new HashSet<Warehouse>();

        public virtual ICollection<Warehouse> AlternateOfWarehouses { get; set; } = new HashSet<Warehouse>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string City { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ContactName { get; set; } = string.Empty;

        public virtual Country Country { get; set; }

        public virtual Guid? CountryId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        public virtual string Description { get; set; } = string.Empty;

        /// <summary>
        /// Null means not archived, and a past time means archived. A future time keeps the
        /// warehouse live until that moment passes.
        /// </summary>
        public virtual DateTimeOffset? DeactivateOn { get; set; }

        /// <summary>
        /// Latitude and Longitude are non-nullable decimals, so a warehouse with no coordinates set
        /// reads as 0, 0.
        /// </summary>
        public virtual decimal Latitude { get; set; }

        public virtual decimal Longitude { get; set; }

        [NaturalKeyField]
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Phone { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string PostalCode { get; set; } = string.Empty;

        public virtual ICollection<ProductWarehouse> ProductWarehouses { get; set; } = new HashSet<ProductWarehouse>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ShipSite { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string State { get; set; } = string.Empty;

        public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        [AllowTranslation]
        public virtual string Hours { get; set; } = string.Empty;

        public virtual bool IsDefault { get; set; }

        public virtual bool AllowPickup { get; set; }

        public virtual Guid? PickupShipViaId { get; set; }

        public virtual ShipVia PickupShipVia { get; set; }

        public void Archive()
        {
            this.DeactivateOn = DateTimeProvider.Current.Now;
        }

        /// <summary>
        /// The current time is read once, when Archived is called, and is captured in the lambda,
        /// so any query built from it keeps that cut-off. Example: with DeactivateOn at 10:00, a
        /// predicate built at 10:05 counts the row as archived, while one built at 09:55 counts it
        /// as live, however late the query runs.
        /// </summary>
        public Expression<Func<Warehouse, bool>> Archived()
        {
            var now = DateTimeProvider.Current.Now;

            return o => (o.DeactivateOn != null && now > o.DeactivateOn);
        }

        public void Restore()
        {
            this.DeactivateOn = null;
        }

        /// <summary>
        /// With isArchived false, the negated predicate keeps rows whose DeactivateOn is null or
        /// not yet passed; with true, only archived rows remain. The lambda's parameter is a
        /// Warehouse, so the query's elements must be Warehouse.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            if (!isArchived)
            {
                return query.Where(ExpressionExtensions.Not(this.Archived()));
            }

            return query.Where(this.Archived());
        }
    }
}
