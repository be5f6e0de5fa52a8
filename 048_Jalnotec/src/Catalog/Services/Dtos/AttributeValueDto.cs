/*
 * Carries one attribute value as a data transfer object. The entity constructor keeps the stored
 * Value as it is and puts that value's translation, looked up in the attribute-value dictionary,
 * in ValueDisplay. Callers therefore get both the raw key and the text to show.
 */
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Entities;
using System;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class AttributeValueDto
    {
        public AttributeValueDto()
        {
        }

        public AttributeValueDto(AttributeValue attributeValue, ITranslationLocalizer translationLocalizer)
        {
            this.Id = attributeValue.Id;
            this.Value = attributeValue.Value;
            this.ValueDisplay = translationLocalizer.Translate(TranslationDictionarySource.AttributeValue, attributeValue.Value);
            this.SortOrder = attributeValue.SortOrder;
            this.IsActive = attributeValue.IsActive;
        }

        public Guid Id { get; set; }

        public string Value { get; set; }

        public string ValueDisplay { get; set; }

        public int SortOrder { get; set; }

        public bool IsActive { get; set; }
    }
}
