/*
 * Holds one style trait value for a child product: its id, its trait's id, the raw value, and a
 * display text built from that raw value.
 */
namespace Jalnotec.Catalog.Services.V2.Dtos.Product
{
    using System;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using AutoMapper;

    public class ChildTraitValueDto
    {
        protected ChildTraitValueDto()
        {
        }

        public ChildTraitValueDto(StyleTraitValue styleTraitValue, ITranslationLocalizer translationLocalizer)
        {
            this.Id = styleTraitValue.Id;
            this.StyleTraitId = styleTraitValue.StyleTraitId;
            this.Value = styleTraitValue.Value;
            // Value keeps the stored text; only ValueDisplay goes through the localizer, keyed by
            // that stored text in the style-trait-value dictionary.
            this.ValueDisplay = translationLocalizer.Translate(TranslationDictionarySource.StyleTraitValue, styleTraitValue.Value);
        }

        public Guid Id { get; set; }

        public Guid StyleTraitId { get; set; }

        public string Value { get; set; }

        public string ValueDisplay { get; set; }
    }
}
