/*
 * Maps one salesperson: sales totals, pricing limits, an optional link to a user profile, an
 * optional reference to another Salesperson acting as sales manager, and a set of text fields.
 * SalespersonNumber alone is the natural key. The Customers and CustomerOrders collections start
 * empty, so new instances can be filled without null checks.
 */
using Jalnotec.Core.Interfaces.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("Salesperson")]
    public class Salesperson : EntityBase
    {
        public virtual bool IsOutsideRep { get; set; }
        public virtual decimal SalesPeriodToDate { get; set; }
        public virtual decimal SalesYearToDate { get; set; }
        /// <summary>
        /// Null leaves the salesperson without a linked UserProfile.
        /// </summary>
        public virtual Guid? UserProfileId { get; set; }
        /// <summary>
        /// No validation attribute constrains these two decimals, so any value, including a
        /// negative one, passes model validation.
        /// </summary>
        public virtual decimal MinMarginAllowed { get; set; }
        public virtual decimal MaxDiscountPercent { get; set; }
        /// <summary>
        /// Nullable, so a salesperson can exist without a manager. The manager is itself a
        /// Salesperson row, which allows chains of managers.
        /// </summary>
        public virtual Guid? SalesManagerId { get; set; }
        public virtual Salesperson SalesManager { get; set; }
        public virtual UserProfile UserProfile { get; set; }
        /// <summary>
        /// Each string from here on rejects null under validation but accepts empty. Each defaults
        /// to empty, so a fresh instance validates, and each has its own length cap, from 50 up to
        /// 1024 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField]
        public virtual string SalespersonNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string SalesClass { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Code { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ReferenceNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string Email { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Phone1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Phone2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Title { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Description { get; set; } = string.Empty;

        public virtual ICollection<Customer> Customers { get; set; } = new HashSet<Customer>();
        public virtual ICollection<CustomerOrder> CustomerOrders { get; set; } = new HashSet<CustomerOrder>();
    }
}
