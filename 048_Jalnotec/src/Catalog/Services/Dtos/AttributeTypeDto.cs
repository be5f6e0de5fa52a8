/*
 * Carries one attribute type, with its values, as a data transfer object. The entity constructor
 * copies the id, name and flags across unchanged. The label goes through the translation localizer
 * under the attribute dictionary, so Label holds display text while Name keeps the stored value.
 * That constructor does not set SortOrder, so it stays 0. AttributeValues starts as an empty list
 * and nothing here fills it.
 */
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Entities;
using System;
using System.Collections.Generic;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class AttributeTypeDto
    {
        /// <summary>
        /// Leaves every property at its default and AttributeValues as an empty list, for callers
        /// that set the fields themselves.
        /// </summary>
        public AttributeTypeDto()
        {
        }

        public AttributeTypeDto(AttributeType attributeType, ITranslationLocalizer translationLocalizer)
        {
            this.Id = attributeType.Id;
            this.Name = attributeType.Name;
            this.Label = translationLocalizer.Translate(TranslationDictionarySource.Attribute, attributeType.Label);
            this.IsFilter = attributeType.IsFilter;
            this.IsComparable = attributeType.IsComparable;
            this.IsSearchable = attributeType.IsSearchable;
            this.IncludeOnProduct = attributeType.IncludeOnProduct;
            this.IsActive = attributeType.IsActive;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Label { get; set; }

        public bool IsFilter { get; set; }

        public bool IsComparable { get; set; }

        public bool IsSearchable { get; set; }

        public bool IncludeOnProduct { get; set; }

        public bool IsActive { get; set; }

        public int SortOrder { get; set; }

        public List<AttributeValueDto> AttributeValues { get; set; } = new List<AttributeValueDto>();
    }
}
