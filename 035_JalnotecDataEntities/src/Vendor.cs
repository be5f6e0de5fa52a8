/*
 * Stores a supplier record in the Vendor table, with VendorNumber as its natural key. It holds
 * contact and address text, ranking and markup numbers, an optional Country link and the Products
 * collection. Text fields use Required with AllowEmptyStrings plus a string.Empty default, so null
 * fails validation while an empty value passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("Vendor")]
    public class Vendor : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField]
        public virtual string VendorNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// Ranking, RegularMarkup and SaleMarkup carry no range attributes, so zero and negative
        /// values pass validation here.
        /// </summary>
        public virtual int Ranking { get; set; }

        public virtual decimal RegularMarkup { get; set; }

        public virtual decimal SaleMarkup { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string City { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string State { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string PostalCode { get; set; } = string.Empty;

        /// <summary>
        /// CountryId is nullable, so a vendor can exist without a country. When it is set, it
        /// identifies the row that the Country navigation property points to.
        /// </summary>
        public virtual Guid? CountryId { get; set; }

        public virtual Country Country { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string WebsiteAddress { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ContactName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ContactEmail { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Phone { get; set; } = string.Empty;

        /// <summary>
        /// This is the only text property here without StringLength, so validation puts no cap on
        /// its length. An empty value is allowed; null is not.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string VendorMessage { get; set; } = string.Empty;

        public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();
    }
}
