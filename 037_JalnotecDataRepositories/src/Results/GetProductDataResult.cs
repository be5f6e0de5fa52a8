/*
 * Plain data holder with no logic that bundles product-related lookups into one object. Nearly
 * every member is a dictionary keyed by Guid. Some map a key to one entity, such as Products,
 * Brands, Badges, Warehouses or Vendors. Others map a key to a collection of related rows, such as
 * images, documents or kit sections. Every property is null until something assigns it, so readers
 * must handle a missing dictionary as well as a missing key.
 */
namespace Jalnotec.Data.Repositories.Results
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Data.Entities;

    public class GetProductDataResult
    {
        public IDictionary<Guid, Product> Products { get; set; }

        public IDictionary<Guid, Brand> Brands { get; set; }

        public IDictionary<Guid, ProductLine> ProductLines { get; set; }

        public IDictionary<Guid, CustomerProduct> CustomerProducts { get; set; }

        public IDictionary<Guid, ICollection<ProductUnitOfMeasure>> ProductUnitOfMeasures { get; set; }

        public IDictionary<Guid, ICollection<ProductKitSection>> ProductKitSections { get; set; }

        public IDictionary<Guid, ICollection<ProductKitSectionOption>> ProductKitSectionOptions { get; set; }

        public IDictionary<Guid, ICollection<Content>> ProductContents { get; set; }

        public IDictionary<Guid, ICollection<ProductImage>> ProductImages { get; set; }

        public IDictionary<Guid, ICollection<BadgeProduct>> ProductBadges { get; set; }

        public IDictionary<Guid, Badge> Badges { get; set; }

        public IDictionary<Guid, ICollection<Document>> Documents { get; set; }

        public IDictionary<Guid, ICollection<Specification>> Specifications { get; set; }

        /// <summary>
        /// Uses the same Content type as ProductContents but is kept in a separate dictionary.
        /// </summary>
        public IDictionary<Guid, ICollection<Content>> SpecificationContents { get; set; }

        public IDictionary<Guid, ICollection<CustomProperty>> ProductProperties { get; set; }

        public IDictionary<Guid, ICollection<ProductWarehouse>> ProductWarehouses { get; set; }

        public IDictionary<Guid, ICollection<CustomProperty>> ProductWarehouseProperties { get; set; }

        public IDictionary<Guid, Warehouse> Warehouses { get; set; }

        /// <summary>
        /// Unlike the other members, its values use a type from a Dtos namespace.
        /// </summary>
        public IDictionary<Guid, ICollection<Dtos.AttributeDto>> Attributes { get; set; }

        public IDictionary<Guid, ICollection<StyleTrait>> VariantTraits { get; set; }

        public IDictionary<Guid, ICollection<StyleTraitValue>> TraitValues { get; set; }

        public IDictionary<Guid, ICollection<StyleTraitValue>> ChildTraitValues { get; set; }

        /// <summary>
        /// The only member that is not a dictionary: a bare Guid collection with no key.
        /// </summary>
        public ICollection<Guid> PersonalizationPersonaIds { get; set; }

        public IDictionary<Guid, Product> ParentProducts { get; set; }

        public IDictionary<Guid, Vendor> Vendors { get; set; }

        public IDictionary<Guid, RuleManager> RuleManagers { get; set; }

        public IDictionary<Guid, ICollection<RuleClause>> RuleClauses { get; set; }
        
        public IDictionary<Guid, ICollection<TranslationProperty>> TranslationProperties { get; set; }
    }
}
