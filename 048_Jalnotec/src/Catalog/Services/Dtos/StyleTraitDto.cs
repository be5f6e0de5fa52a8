/*
 * Describes a style trait, such as a choice a shopper makes between variants, along with the
 * values it offers. The entity constructor copies the trait's settings and translates its name and
 * unselected text through the style-trait dictionary. The value list starts empty and is filled by
 * callers; StyledProductDto appends values to it while it walks each styled child.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class StyleTraitDto
    {
        public StyleTraitDto()
        {
        }

        /// <summary>
        /// Name keeps the raw entity name, which callers match against, while NameDisplay holds the
        /// translated form shown to users.
        /// </summary>
        public StyleTraitDto(StyleTrait styleTrait, ITranslationLocalizer translationLocalizer)
        {
            this.StyleTraitId = styleTrait.Id;
            this.Name = styleTrait.Name;
            this.NameDisplay = translationLocalizer.Translate(Core.Interfaces.EnumTypes.TranslationDictionarySource.StyleTrait, styleTrait.Name);
            this.UnselectedValue = translationLocalizer.Translate(Core.Interfaces.EnumTypes.TranslationDictionarySource.StyleTrait, styleTrait.UnselectedValue);
            this.SortOrder = styleTrait.SortOrder;
            this.DisplayType = styleTrait.DisplayType;
            this.NumberOfSwatchesVisible = styleTrait.NumberOfSwatchesVisible;
            this.DisplayTextWithSwatch = styleTrait.DisplayTextWithSwatch;
        }

        public Guid StyleTraitId { get; set; }

        public string Name { get; set; }

        public string NameDisplay { get; set; }

        public string UnselectedValue { get; set; }

        public int SortOrder { get; set; }

        /// <summary>
        /// When built with the parameterless constructor, the display type defaults to the text of
        /// the Dropdown enum member; the entity constructor overwrites it with the trait's stored
        /// value.
        /// </summary>
        public virtual string DisplayType { get; set; } = StyleTraitDisplayType.Dropdown.ToString();
        public virtual int NumberOfSwatchesVisible { get; set; }
        public virtual bool DisplayTextWithSwatch { get; set; }

        /// <summary>
        /// Starts as an empty list so callers can add values straight away; the constructor does
        /// not fill it.
        /// </summary>
        public List<StyleValueDto> StyleValues { get; set; } = new List<StyleValueDto>();
    }
}
