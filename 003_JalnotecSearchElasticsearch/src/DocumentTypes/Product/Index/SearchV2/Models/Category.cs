/*
 * Builds a category from a record and keeps references to shared maps, so it can find its parent
 * and its attribute sort orders later. The maps are held by reference and searched on each access,
 * so they can be filled after all categories are constructed. Ancestor walks follow ParentId
 * through the shared id map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class Category : Model
    {
        private readonly Dictionary<Category, DenseDictionary<AttributeType /* T.""Name"" */, int>> sortOrdersByCategoryAttribute;

        private readonly Dictionary<Guid /* T.""CategoryId"" */, Category> categoriesById;
        public Guid? ParentId { get; }

        public Guid WebsiteId { get; }

        public LocalizedString ShortDescription { get; }

        public decimal ProductSearchBoost { get; }

        public bool IsActive { get; }
        
        public Guid[] Personas { get; }

        public DenseDictionary<AttributeType, int/* AttributeTypeT.SortOrder */> SortOrdersByAttributeType
        {
            // Keyed by the category instance itself; a category with no entry gets an empty
            // dictionary instead of null.
            get { return sortOrdersByCategoryAttribute.GetValueOrDefault(this) ?? DenseDictionary<AttributeType, int>.Empty; }
        }

        /// <summary>
        /// Null when the parent id has no entry in the shared map.
        /// </summary>
        public Category Parent => categoriesById.GetValueOrDefault(ParentId);

        /// <summary>
        /// Yields this category, then each ancestor until a parent can't be found; unlike the
        /// six-step walk, it has no depth limit.
        /// </summary>
        public IEnumerable<Category> SelfAndParents()
        {
            yield return this;
            for (var parent = Parent; parent != null; parent = parent.Parent)
            {
                yield return parent;
            }
        }

        /// <summary>
        /// The same six-step walk with nulls removed, so a category with one parent gives only self
        /// and parent.
        /// </summary>
        public IEnumerable<Category> SelfAndParentsToSix()
        {
            return SelfAndParentToSixEvenIfNull().Where(cat => cat != null);
        }

        /// <summary>
        /// Always yields exactly six items: this category, then five ancestor slots. Once an
        /// ancestor is missing, every later slot is null. For example, a category with one parent
        /// yields self, parent, null, null, null, null.
        /// </summary>
        public IEnumerable<Category> SelfAndParentToSixEvenIfNull()
        {
            Category parent = this;

            yield return parent;

            for (var i = 1; i < 6; i++)
            {
                var ancestor = parent?.Parent;
                yield return ancestor;
                parent = ancestor;
            }
        }

        public Category(DeduperRecord record, Dictionary<Guid, Guid[] /* C.""PersonaId"" */> personasByCategoryId, DenseDictionary<Guid /* T.""CategoryId"" */, DenseDictionary<Language, DenseString /* LanguageCode */>> categoryShortDescriptionTranslationsByCategoryLanguage, Dictionary<Category, DenseDictionary<AttributeType /* T.""Name"" */, int /* AttributeTypeT.SortOrder */>> sortOrdersByCategoryAttribute, Dictionary<Guid /* T.""CategoryId"" */, Category> categoriesById)
            : base(record)
        {
            ParentId = record.GetNullableGuid();
            WebsiteId = record.GetGuid();
            ShortDescription = new LocalizedString(record, categoryShortDescriptionTranslationsByCategoryLanguage, this);
            ProductSearchBoost = record.GetDecimal();
            IsActive = record.GetBoolean();
            // Looked up by Id, which the base constructor has already read.
            Personas = personasByCategoryId.GetValueOrEmpty(Id); 

            this.sortOrdersByCategoryAttribute = sortOrdersByCategoryAttribute;
            this.categoriesById = categoriesById;
        }

    }
}
