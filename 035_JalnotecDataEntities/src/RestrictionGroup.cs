/*
 * Defines a restriction group with its name, description, display type, default condition, active
 * and location flags, and optional links to a customer and a product RuleManager. The group
 * reaches customers through RestrictionGroupCustomer rows and also holds direct collections of
 * websites, products, and customer and product additions and exceptions. Two nested enums list
 * display types and website scopes.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [Table("RestrictionGroup")]
    public class RestrictionGroup : EntityBase
    {
        public virtual bool IsActive { get; set; }

        public virtual bool IsLocationBased { get; set; }

        /// <summary>
        /// Both rule-manager keys are nullable, so a group may have neither, one or both rule
        /// managers; each navigation below is null when its key is.
        /// </summary>
        public virtual Guid? CustomerRuleManagerId { get; set; }

        public virtual Guid? ProductRuleManagerId { get; set; }

        public virtual RuleManager CustomerRuleManager { get; set; }

        public virtual RuleManager ProductRuleManager { get; set; }

        /// <summary>
        /// Name is marked as the natural key field and is limited to 255 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string DisplayType { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string DefaultCondition { get; set; } = string.Empty;

        /// <summary>
        /// Nullable counts, so an unset value (null) stays distinct from a count of zero.
        /// </summary>
        public virtual int? AffectedCustomers { get; set; }
        
        public virtual int? AffectedProducts { get; set; }

        /// <summary>
        /// Defaults to the text All, taken by nameof from the nested enum, so the stored value is
        /// the member's name rather than its number.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ValidForWebsites { get; set; } = nameof(RestrictionGroupValidForWebsites.All);

        public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();

        [RelatedType(typeof(Customer))]
        public virtual ICollection<RestrictionGroupCustomer> RestrictionGroupCustomers { get; set; } = new HashSet<RestrictionGroupCustomer>();

        public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

        public virtual ICollection<Customer> CustomerExceptions { get; set; } = new HashSet<Customer>();

        public virtual ICollection<Customer> CustomerAdditions { get; set; } = new HashSet<Customer>();

        public virtual ICollection<Product> ProductExceptions { get; set; } = new HashSet<Product>();

        public virtual ICollection<Product> ProductAdditions { get; set; } = new HashSet<Product>();
        
        public enum RestrictionGroupDisplayType
        {
            Hide,
            Show,
            ShowOnly
        }

        public enum RestrictionGroupValidForWebsites
        {
            All,
            Selected
        }
    }
}
