/*
 * Bundles product-related data as lookup tables keyed by Guid and has no behaviour of its own.
 * Some tables map a key to one entity and others map a key to a collection; one member is a bare
 * collection of ids. Every property starts null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Dtos;

namespace Jalnotec.Data.Repositories.Results
{
    public class GetProductDataResult
    {
        /// <summary>
        /// Maps each key to one product. TryGetValue avoids the KeyNotFoundException that the
        /// IDictionary indexer throws for a missing key.
        /// </summary>
        public IDictionary<Guid, Product> Products { get; set; }

        public IDictionary<Guid, Brand> Brands { get; set; }

        public IDictionary<Guid, ProductLine> ProductLines { get; set; }

        public IDictionary<Guid, CustomerProduct> CustomerProducts { get; set; }

        /// <summary>
        /// Collection-valued, so one key maps to many units of measure. A missing key and an empty
        /// collection are separate cases for readers to handle.
        /// </summary>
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
        /// Uses the same Content value type as ProductContents but is a separate table.
        /// </summary>
        public IDictionary<Guid, ICollection<Content>> SpecificationContents { get; set; }

        public IDictionary<Guid, ICollection<CustomProperty>> ProductProperties { get; set; }

        public IDictionary<Guid, ICollection<ProductWarehouse>> ProductWarehouses { get; set; }

        /// <summary>
        /// Shares the CustomProperty value type with ProductProperties but is a separate table.
        /// </summary>
        public IDictionary<Guid, ICollection<CustomProperty>> ProductWarehouseProperties { get; set; }

        public IDictionary<Guid, Warehouse> Warehouses { get; set; }

        public IDictionary<Guid, ICollection<AttributeDto>> Attributes { get; set; }

        public IDictionary<Guid, ICollection<StyleTrait>> VariantTraits { get; set; }

        public IDictionary<Guid, ICollection<StyleTraitValue>> TraitValues { get; set; }

        public IDictionary<Guid, ICollection<StyleTraitValue>> ChildTraitValues { get; set; }

        /// <summary>
        /// The only member that is not a dictionary: a plain collection of ids with no lookup by
        /// key.
        /// </summary>
        public ICollection<Guid> PersonalizationPersonaIds { get; set; }

        public IDictionary<Guid, Product> ParentProducts { get; set; }

        public IDictionary<Guid, Vendor> Vendors { get; set; }

        public IDictionary<Guid, RuleManager> RuleManagers { get; set; }

        public IDictionary<Guid, ICollection<RuleClause>> RuleClauses { get; set; }

        public IDictionary<Guid, ICollection<TranslationProperty>> TranslationProperties { get; set; }
    }
}
