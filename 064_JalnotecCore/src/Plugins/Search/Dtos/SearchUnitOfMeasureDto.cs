/*
 * Unit-of-measure entry for search results. It can be built from a seven-field delimited string or
 * from a ProductUnitOfMeasure entity. The entity path runs the display text and description
 * through the translation localizer.
 */
using System;
using System.Globalization;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class SearchUnitOfMeasureDto
    {
        /// <summary>
        /// Parameterless and protected, so only derived types can create an empty instance.
        /// </summary>
        protected SearchUnitOfMeasureDto()
        {
        }

        public SearchUnitOfMeasureDto(string delimitedUom)
        {
            // Fields are split on the character with code 254, and exactly seven must be present:
            // id, code, display, description, quantity per base unit, rounding rule and default
            // flag.
            var splits = delimitedUom.Split(Convert.ToChar(254));
            if (splits.Length != 7)
            {
                throw new InvalidOperationException("The data for the Product Unit Of Measures of '" + delimitedUom + "' is invalid");
            }

            decimal qtyPerBaseUnitOfMeasure;
            // An unparsable quantity falls back to 1 instead of failing. Parsing is invariant, so
            // "2.5" reads as 2.5 on any server culture.
            if (!decimal.TryParse(splits[4], NumberStyles.Any, CultureInfo.InvariantCulture, out qtyPerBaseUnitOfMeasure))
            {
                qtyPerBaseUnitOfMeasure = 1.0m;
            }

            // Guid.Parse throws if the first field is not a valid Guid.
            Id = Guid.Parse(splits[0]);
            UnitOfMeasure = splits[1];
            UnitOfMeasureDisplay = splits[2];
            Description = splits[3];
            QtyPerBaseUnitOfMeasure = qtyPerBaseUnitOfMeasure;
            RoundingRule = splits[5];
            // Only the exact text "1" marks the default; "true" or "0" leave it false.
            IsDefault = splits[6] == "1";
        }

        public SearchUnitOfMeasureDto(ProductUnitOfMeasure productUnitOfMeasure, ITranslationLocalizer translationLocalizer)
        {
            Id = productUnitOfMeasure.Id;
            UnitOfMeasure = productUnitOfMeasure.UnitOfMeasure;
            // The display text and the description both go through the UnitOfMeasure translation
            // source, while UnitOfMeasure keeps the untranslated code.
            UnitOfMeasureDisplay = translationLocalizer.Translate(TranslationDictionarySource.UnitOfMeasure, productUnitOfMeasure.UnitOfMeasure);
            Description = translationLocalizer.Translate(TranslationDictionarySource.UnitOfMeasure, productUnitOfMeasure.Description);
            QtyPerBaseUnitOfMeasure = productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
            RoundingRule = productUnitOfMeasure.RoundingRule;
            IsDefault = productUnitOfMeasure.IsDefault;
        }

        public Guid Id { get; set; }

        public string UnitOfMeasure { get; set; }

        public string UnitOfMeasureDisplay { get; set; }

        public string Description { get; set; }

        public decimal QtyPerBaseUnitOfMeasure { get; set; }

        public string RoundingRule { get; set; }

        public bool IsDefault { get; set; }
    }
}
