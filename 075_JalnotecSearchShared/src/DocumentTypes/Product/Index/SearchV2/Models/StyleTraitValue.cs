/*
 * Reads a style trait value and links it to its trait through a lookup by id built beforehand.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class StyleTraitValue : Model
    {
        public StyleTrait StyleTrait { get; }

        public LocalizedString Value { get; }

        internal StyleTraitValue(DeduperRecord record, DenseDictionary<DenseString, DenseDictionary<Language, DenseString>> styleTraitValueTranslationByKeywordLanguage, Dictionary<Guid, StyleTrait> styleTraitById)
            : base(record)
        {
            // A trait id that is missing from the dictionary leaves StyleTrait null rather than
            // throwing.
            StyleTrait = styleTraitById.GetValueOrDefault(record.GetGuid());
            Value = new LocalizedString(record, styleTraitValueTranslationByKeywordLanguage);
        }
    }
}
