/*
 * A language read from a record as Id, then code. LanguageNeutral is a shared instance built
 * without a record, so its Id and code stay at their defaults.
 */
using Jalnotec.Search.Shared.Utilities;
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models {
    internal sealed class Language : Model {
        public static readonly Language LanguageNeutral = new();
        public DenseString LanguageCode { get; }
        private Language() { }
        public Language(DeduperRecord record) : base(record) {
            LanguageCode = record.GetDenseString();
        }
    }
}
