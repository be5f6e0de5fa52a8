/*
 * Defines the shipping entities. ShipVia is a shipping method under a Carrier and owns its
 * ShipCharge, ShipRate and ShipRule sets. Shipment owns ShipmentPackages, and each package owns
 * ShipmentPackageLines that can point back to an OrderLine. ShipRule rows hold optional match
 * columns plus an execution group, an execution order and an AND/OR Condition, and a ShipVia can
 * also link to a RuleManager. ShipVia archives by date: Archive stamps DeactivateOn, Restore
 * clears it, and ApplyArchived filters a query with the Archived predicate or its negation.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;

namespace Jalnotec.Data.Entities
{
    [Table("ShipCharge")]
    public class ShipCharge : EntityBase
    {
        #region Columns

        /// <summary>
        /// CarrierId, ShipViaId and Name make up the natural key. Both ids are nullable, so a
        /// charge may reference only a carrier, only a method, or neither.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid? CarrierId { get; set; }
        [NaturalKeyField(Order = 1)]
        public virtual Guid? ShipViaId { get; set; }
        public virtual bool Enable { get; set; }
        public virtual decimal Charge { get; set; }

        #endregion Columns

        #region Navigation

        public virtual Carrier Carrier { get; set; }
        public virtual ShipVia ShipVia { get; set; }

        #endregion Navigation

        #region Unmapped

        [Required(AllowEmptyStrings = true)][StringLength(100)]
        [NaturalKeyField(Order = 2)]
        public virtual string Name { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(1024)]
        public virtual string Description { get; set; } = string.Empty;

        #endregion Unmapped
    }

    [Table("Shipment")]
    public class Shipment : EntityBase
    {
        #region Columns

        /// <summary>
        /// Null means no send time is recorded for the email or the ASN.
        /// </summary>
        public virtual DateTimeOffset? EmailSentDate { get; set; }
        public virtual DateTimeOffset? AsnSentDate { get; set; }

        #endregion

        #region Navigation

        public virtual ICollection<ShipmentPackage> ShipmentPackages { get; set; } = new HashSet<ShipmentPackage>();

        #endregion

        #region Unmapped columns

        /// <summary>
        /// A shipment's natural key is ShipmentNumber plus ErpOrderNumber; the web order number is
        /// not part of it.
        /// </summary>
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        [NaturalKeyField(Order = 0)]
        public virtual string ShipmentNumber { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to DateTimeOffset.MaxValue rather than the current time, so an unset shipment
        /// date sorts after every real date.
        /// </summary>
        public virtual DateTimeOffset ShipmentDate { get; set; } = DateTimeOffset.MaxValue;
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        public virtual string WebOrderNumber { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        [NaturalKeyField(Order = 1)]
        public virtual string ErpOrderNumber { get; set; } = string.Empty;

        #endregion
    }

    [Table("ShipmentPackage")]
    public class ShipmentPackage : EntityBase
    {
        #region Columns

        /// <summary>
        /// Packages are keyed by the parent ShipmentId and then PackageNumber.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid ShipmentId { get; set; }
        public virtual decimal Freight { get; set; }

        #endregion

        #region Navigation

        public virtual Shipment Shipment { get; set; }
        public virtual ICollection<ShipmentPackageLine> ShipmentPackageLines { get; set; } = new HashSet<ShipmentPackageLine>();

        #endregion

        #region Unmapped columns

        [Required(AllowEmptyStrings = true)][StringLength(100)]
        [NaturalKeyField(Order = 1)]
        public virtual string PackageNumber { get; set; } = string.Empty;
        /// <summary>
        /// Carrier and ShipVia here are free-text strings, not links to the Carrier and ShipVia
        /// entities.
        /// </summary>
        [Required(AllowEmptyStrings = true)][StringLength(100)]
        public virtual string Carrier { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        public virtual string TrackingNumber { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(100)]
        public virtual string ShipVia { get; set; } = string.Empty;

        #endregion
    }

    [Table("ShipmentPackageLine")]
    public class ShipmentPackageLine : EntityBase
    {
        #region Columns

        /// <summary>
        /// Lines are keyed by the parent package and then ProductName.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid ShipmentPackageId { get; set; }
        public virtual decimal QtyOrdered { get; set; }
        public virtual decimal QtyShipped { get; set; }
        public virtual decimal Price { get; set; }
        /// <summary>
        /// Nullable, so a shipped line does not have to reference an order line.
        /// </summary>
        public virtual Guid? OrderLineId { get; set; }

        #endregion

        #region Navigation

        public virtual OrderLine OrderLine { get; set; }
        public virtual ShipmentPackage ShipmentPackage { get; set; }

        #endregion

        #region Unmapped columns

        [Required(AllowEmptyStrings = true)][StringLength(100)]
        [NaturalKeyField(Order = 1)]
        public virtual string ProductName { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(1024)]
        public virtual string ProductDescription { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        public virtual string ProductCode { get; set; } = string.Empty;

        #endregion
    }

    [Table("ShipRate")]
    public class ShipRate : EntityBase
    {
        #region Columns

        [NaturalKeyField(Order = 0)]
        public virtual Guid ShipViaId { get; set; }
        /// <summary>
        /// OrderAmount is part of the natural key, so rates under one ShipVia are told apart by
        /// their order amount.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public virtual decimal OrderAmount { get; set; }
        public virtual decimal ChargeAmount { get; set; }
        public virtual bool PerEach { get; set; }

        #endregion Columns

        #region Navigation

        public virtual ShipVia ShipVia { get; set; }

        #endregion Navigation
    }

    [Table("ShipRule")]
    public class ShipRule : EntityBase
    {
        #region Columns

        /// <summary>
        /// Every match column in this group is nullable or may be left empty, and ShipRule declares
        /// no NaturalKeyField at all.
        /// </summary>
        public virtual Guid? CarrierId { get; set; }
        public virtual Guid? ShipViaId { get; set; }
        public virtual Guid? ShipRateId { get; set; }
        public virtual Guid? StateId { get; set; }
        public virtual Guid? CountryId { get; set; }
        public virtual decimal? MinimumAmount { get; set; }
        public virtual decimal? MaximumAmount { get; set; }
        [StringLength(50)]
        public virtual string PostalCode { get; set; } = string.Empty;
        [StringLength(50)]
        public virtual string PostalCodeLowerRange { get; set; } = string.Empty;
        [StringLength(50)]
        public virtual string PostalCodeUpperRange { get; set; } = string.Empty;
        [Required(AllowEmptyStrings = true)][StringLength(255)]
        public virtual string ShipRuleType { get; set; } = string.Empty;
        public virtual Guid? CustomerId { get; set; }
        public virtual int ExecutionGroup { get; set; }
        public virtual int ExecutionOrder { get; set; }
        [Required(AllowEmptyStrings = true)][StringLength(50)]
        public virtual string Condition { get; set; } = ConditionType.And;
        [Required(AllowEmptyStrings = true)][StringLength(150)]
        public virtual string TermsCode { get; set; } = string.Empty;
        public virtual Guid? CategoryId { get; set; }
        public virtual Guid? ProductId { get; set; }
        /// <summary>
        /// No range attribute limits this nullable day value.
        /// </summary>
        public virtual int? DayOfWeek { get; set; }

        #endregion Columns

        #region Navigation

        public virtual Carrier Carrier { get; set; }
        public virtual Category Category { get; set; }
        public virtual Country Country { get; set; }
        public virtual Customer Customer { get; set; }
        public virtual Product Product { get; set; }
        public virtual ShipRate ShipRate { get; set; }
        public virtual ShipVia ShipVia { get; set; }
        public virtual State State { get; set; }

        #endregion Navigation

        #region Unmapped

        /// <summary>
        /// These two strings have only a length limit and no default, so they start null, unlike
        /// the other strings in this class.
        /// </summary>
        [StringLength(50)]
        public virtual string CustomerType { get; set; }
        [StringLength(255)]
        public virtual string CustomRuleName { get; set; }

        #endregion

        /// <summary>
        /// Constants for Condition; only AND and OR are defined.
        /// </summary>
        public class ConditionType
        {
            public const string And = "AND";
            public const string Or = "OR";
        }
    }

    /// <summary>
    /// Adds no members, so the table name is its only difference from AddressFieldBase.
    /// </summary>
    [Table("ShipToAddressField")]
    public class ShipToAddressField : AddressFieldBase
    {
    }

    [Table("ShipVia")]
    public class ShipVia : EntityBase, IArchivable<ShipVia>
    {
        public virtual bool AllowScheduledShipDate { get; set; }

        public virtual Carrier Carrier { get; set; }

        /// <summary>
        /// The natural key is CarrierId and then ShipCode, so ship codes are grouped under their
        /// carrier.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid CarrierId { get; set; }

        public virtual DateTimeOffset? DeactivateOn { get; set; }

        public virtual bool Enable { get; set; }

        public virtual decimal FlatFee { get; set; }

        public virtual bool IsDefault { get; set; }

        public virtual decimal MinimumFee { get; set; }

        public virtual RuleManager RuleManager { get; set; }

        public virtual Guid? RuleManagerId { get; set; }

        /// <summary>
        /// Defaults to the moment the object is constructed, read from DateTimeProvider.Current.
        /// </summary>
        public virtual DateTimeOffset ActivateOn { get; set; } = DateTimeProvider.Current.Now;

        /// <summary>
        /// A new ShipVia starts with a ChargeAmount of 100 unless it is set otherwise.
        /// </summary>
        public virtual decimal ChargeAmount { get; set; } = 100M;

        public virtual ICollection<CustomerOrder> CustomerOrders { get; set; } = new HashSet<CustomerOrder>();

        /// <summary>
        /// Of the strings here, only Description carries AllowTranslation; ErpShipCode and ShipCode
        /// do not.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [AllowTranslation]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ErpShipCode { get; set; } = string.Empty;

        public virtual ICollection<ShipCharge> ShipCharges { get; set; } = new HashSet<ShipCharge>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 1)]
        public virtual string ShipCode { get; set; } = string.Empty;

        public virtual ICollection<ShipRate> ShipRates { get; set; } = new HashSet<ShipRate>();

        public virtual ICollection<ShipRule> ShipRules { get; set; } = new HashSet<ShipRule>();

        /// <summary>
        /// The current time is captured once, when the expression is built, and a method with a
        /// null or future DeactivateOn is not archived. For example, with DeactivateOn at 10:00, a
        /// predicate built at 10:05 treats the row as archived, and one built at 09:55 treats it as
        /// live.
        /// </summary>
        public Expression<Func<ShipVia, bool>> Archived()
        {
            DateTimeOffset current = DateTimeProvider.Current.Now;
            return o => o.DeactivateOn != null && current > o.DeactivateOn.Value;
        }

        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            // Both branches use the same predicate, so for one call each row lands in exactly one
            // of the two possible results.
            return isArchived ? query.Where(Archived()) : query.Where(Archived().Not());
        }

        /// <summary>
        /// Archive only stamps DeactivateOn and leaves Enable and IsDefault as they are.
        /// </summary>
        public void Archive()
        {
            DeactivateOn = DateTimeProvider.Current.Now;
        }

        /// <summary>
        /// Restore clears DeactivateOn and leaves ActivateOn unchanged.
        /// </summary>
        public void Restore()
        {
            DeactivateOn = null;
        }

        public virtual bool IsPickup { get; set; }
    }
}
