/*
 * Maps a catalog category entity onto the Category table, with a self-reference through ParentId
 * and collections for its children and linked rows. Its archiving methods treat a category as
 * archived once DeactivateOn lies in the past, reading the clock from DateTimeProvider.
 * ApplyArchived turns that rule into a filter on an untyped query.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Interfaces;

    /// <summary>
    /// A catalog category of one website; a null ParentId makes it a root of the website's tree.
    /// </summary>
    [Table("Category")]
    public class Category : EntityBase, ICategory, IArchivable<Category>
    {
        /// <summary>
        /// The natural key is WebsiteId, ParentId and Name in that order; the root categories of
        /// one website all share a null ParentId and differ only by Name.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        public virtual Website Website { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid? ParentId { get; set; }

        public virtual Category Parent { get; set; }

        public virtual Guid? ContentManagerId { get; set; }

        public virtual ContentManager ContentManager { get; set; }

        public virtual Guid? RuleManagerId { get; set; }

        public virtual RuleManager RuleManager { get; set; }

        /// <summary>
        /// The category's id in the product information system that feeds it, when it came from
        /// one.
        /// </summary>
        public virtual Guid? PimCategoryId { get; set; }

        public virtual bool ExcludeFromRecommendations { get; set; }

        public virtual decimal SearchBoost { get; set; }

        public virtual DateTimeOffset ActivateOn { get; set; }

        public virtual DateTimeOffset? DeactivateOn { get; set; }

        public virtual bool IsDynamic { get; set; }

        public virtual bool IsFeatured { get; set; }

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// With AllowEmptyStrings and an empty default, the column can hold "" while validation
        /// still rejects null; every required string below follows the same pattern.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 2)]
        [AllowTranslation]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [AllowTranslation]
        public virtual string UrlSegment { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        [AllowTranslation]
        public virtual string ShortDescription { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string SmallImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string LargeImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        [AllowTranslation]
        public virtual string ImageAltText { get; set; } = string.Empty;

        /// <summary>
        /// Unlike the other text fields, MetaDescription, MetaKeywords and PageTitle carry no
        /// StringLength, so the annotations set no length limit on them.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [AllowTranslation]
        public virtual string MetaDescription { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [AllowTranslation]
        public virtual string MetaKeywords { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [AllowTranslation]
        public virtual string PageTitle { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string OpenGraphImage { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        [AllowTranslation]
        public virtual string OpenGraphTitle { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string OpenGraphUrl { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string MobileBannerImageUrl { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [AllowTranslation]
        public virtual string MobilePrimaryText { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [AllowTranslation]
        public virtual string MobileSecondaryText { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string MobileTextJustification { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string MobileTextColor { get; set; } = string.Empty;

        /// <summary>
        /// Every collection starts as an empty HashSet, so code working on a new instance can add
        /// to it without a null check.
        /// </summary>
        public virtual ICollection<Category> SubCategories { get; set; } = new HashSet<Category>();

        public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

        public virtual ICollection<Specification> Specifications { get; set; } = new HashSet<Specification>();

        public virtual ICollection<TaxExemption> TaxExemptions { get; set; } = new HashSet<TaxExemption>();

        public virtual ICollection<Dealer> Dealers { get; set; } = new HashSet<Dealer>();

        public virtual ICollection<Persona> Personas { get; set; } = new HashSet<Persona>();

        public virtual ICollection<AttributeValue> AttributeValues { get; set; } = new HashSet<AttributeValue>();

        public virtual ICollection<Document> Documents { get; set; } = new HashSet<Document>();

        public virtual ICollection<CategoryAttributeType> CategoryAttributeTypes { get; set; } = new HashSet<CategoryAttributeType>();

        public virtual ICollection<CategoryRelatedProduct> CategoryRelatedProducts { get; set; } = new HashSet<CategoryRelatedProduct>();

        /// <summary>
        /// Archived, as a promotion, once DeactivateOn has passed; archiving stamps the current time.
        /// </summary>
        public void Archive()
        {
            // Stamps the current time. Archived compares with a strict greater-than, so the
            // category counts as archived only once the clock moves past this instant.
            this.DeactivateOn = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;
        }

        public System.Linq.Expressions.Expression<Func<Category, bool>> Archived()
        {
            // Read once when the expression is built and captured as a constant, so a query built
            // earlier and run later still compares against the build time.
            var now = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;
            // Example: with DeactivateOn at 10:00, a now of 10:01 is archived but 10:00 or 09:59
            // is not; a null DeactivateOn is never archived.
            return o => o.DeactivateOn != null && now > o.DeactivateOn.Value;
        }

        public void Restore()
        {
            // Clearing the date makes the category unarchived whatever the clock says.
            this.DeactivateOn = null;
        }

        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            // The query's elements must be Category for the expression to apply. True keeps
            // archived rows; false keeps the rest through Not(), which includes rows with a null
            // DeactivateOn.
            return isArchived ? query.Where(this.Archived()) : query.Where(this.Archived().Not());
        }
    }
}
