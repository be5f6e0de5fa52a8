/*
 * Represents a category read from a deduper record and linked into a tree through ParentId. Parent
 * and the per-attribute sort orders are not stored on the object. They are looked up on each
 * access in dictionaries shared across categories, so those dictionaries can be filled after
 * construction. The traversal methods walk Parent links upward: one stops on repeated Ids, the
 * others are fixed at six levels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Search.Shared.Utilities;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models {
    internal sealed class Category : Model {
        private readonly Dictionary<Category, DenseDictionary<AttributeType, int>> sortOrdersByCategoryAttribute;
        private readonly Dictionary<Guid, Category> categoriesById;
        public Guid? ParentId { get; }
        public Guid WebsiteId { get; }
        public LocalizedString ShortDescription { get; }
        public decimal ProductSearchBoost { get; }
        public bool IsActive { get; }
        public Guid[] Personas { get; }
        /// <summary>
        /// Falls back to an empty dictionary when the lookup returns null for this category.
        /// </summary>
        public DenseDictionary<AttributeType, int> SortOrdersByAttributeType => sortOrdersByCategoryAttribute.GetValueOrDefault(this) ?? DenseDictionary<AttributeType, int>.Empty;
        public Category Parent => CollectionHelper.GetValueOrDefault(categoriesById, ParentId);
        public IEnumerable<Category> SelfAndParents()
        {
            // Seeding the set with this category's Id ends the walk as soon as an Id repeats. A
            // cycle A→B→A therefore yields A, then B, and stops.
            var processedCategories = new HashSet<Guid?> { Id };
            yield return this;
            for (Category parent = Parent; parent != null && processedCategories.Add(parent.Id); parent = parent.Parent)
            {
                yield return parent;
            }
        }
        public IEnumerable<Category> SelfAndParentsToSix() { return SelfAndParentToSixEvenIfNull().Where(cat => cat != null); }

        /// <summary>
        /// Always yields six items: the category itself plus five ancestor levels, padded with null
        /// once the chain ends. A category with one parent yields itself, the parent, then four
        /// nulls.
        /// </summary>
        public IEnumerable<Category> SelfAndParentToSixEvenIfNull()
        {
            Category parent = this;
            yield return parent;            
            for (int i = 1; i < 6; i++)
            {
                yield return parent = parent?.Parent;
            }
        }


        public Category(DeduperRecord record, Dictionary<Guid, Guid[]> personasByCategoryId, DenseDictionary<Guid, DenseDictionary<Language, DenseString>> categoryShortDescriptionTranslationsByCategoryLanguage, Dictionary<Category, DenseDictionary<AttributeType, int>> sortOrdersByCategoryAttribute, Dictionary<Guid, Category> categoriesById) : base(record) {
            ParentId = record.GetNullableGuid();
            WebsiteId = record.GetGuid();
            ShortDescription = new LocalizedString(record, categoryShortDescriptionTranslationsByCategoryLanguage, this as Model);
            ProductSearchBoost = record.GetDecimal();
            IsActive = record.GetBoolean();
            Personas = personasByCategoryId.GetValueOrEmpty(Id);
            this.sortOrdersByCategoryAttribute = sortOrdersByCategoryAttribute;
            this.categoriesById = categoriesById;
        }
    }
}
