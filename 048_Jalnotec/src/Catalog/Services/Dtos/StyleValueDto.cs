/*
 * Describes one value of a style trait as carried by a styled product. The entity constructor
 * copies the value's ids, sort order and swatch settings. Display text comes from two different
 * translation routes: the value text goes through the style-trait-value dictionary, and the swatch
 * image goes through per-entity property translation. The obsolete constructor gets the entity
 * translation service from the global dependency locator and hands off to the full constructor.
 */
using System;
using System.Linq.Expressions;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Localization;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Dtos
{
    public class StyleValueDto
    {
        public StyleValueDto()
        {
        }

        /// <summary>
        /// Resolves the translation service at call time rather than taking it as an argument; the
        /// three-argument constructor does the same work with the service passed in.
        /// </summary>
        [Obsolete]
        public StyleValueDto(StyleTraitValue styleTraitValue, ITranslationLocalizer translationLocalizer) 
            : this(styleTraitValue, translationLocalizer, Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<IEntityTranslationService>())
        {
        }

        public StyleValueDto(StyleTraitValue styleTraitValue, ITranslationLocalizer translationLocalizer, IEntityTranslationService entityTranslationService)
        {
            // Reads the trait name through the StyleTrait navigation property, so the value entity
            // must arrive with that trait attached.
            this.StyleTraitName = styleTraitValue.StyleTrait.Name;
            this.StyleTraitId = styleTraitValue.StyleTraitId;
            this.StyleTraitValueId = styleTraitValue.Id;
            this.Value = styleTraitValue.Value;
            // Value keeps the raw text, which StyledProductDto compares when removing duplicates,
            // while ValueDisplay holds the translation shown to users.
            this.ValueDisplay = translationLocalizer.Translate(Core.Interfaces.EnumTypes.TranslationDictionarySource.StyleTraitValue, styleTraitValue.Value);
            this.IsDefault = styleTraitValue.IsDefault;
            this.SortOrder = styleTraitValue.SortOrder;
            this.SwatchType = styleTraitValue.SwatchType;
            // The swatch image can differ by language, so it goes through property translation,
            // while the swatch colour on the next line is copied unchanged.
            this.SwatchImageValue = entityTranslationService.TranslateProperty<StyleTraitValue>(styleTraitValue, o => o.SwatchImageValue);
            this.SwatchColorValue = styleTraitValue.SwatchColorValue;
        }

        public virtual string StyleTraitName { get; set; }

        public virtual Guid StyleTraitId { get; set; }

        public virtual Guid StyleTraitValueId { get; set; }

        public virtual string Value { get; set; }

        public virtual string ValueDisplay { get; set; }

        public virtual int SortOrder { get; set; }

        public virtual bool IsDefault { get; set; }

        public virtual string SwatchType { get; set; }

        public virtual string SwatchImageValue { get; set; }
        public virtual string SwatchColorValue { get; set; }
    }
}
