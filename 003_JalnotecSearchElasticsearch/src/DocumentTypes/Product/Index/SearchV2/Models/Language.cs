/*
 * Reads a language's code after its base Id; the single shared LanguageNeutral instance is built
 * without a record, so it has no Id or code read.
 */
using System;
using Jalnotec.Data.Entities;


namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models
{
    internal sealed class Language : Model
    {
        public DenseString LanguageCode { get; }
        public static readonly Language LanguageNeutral = new Language();

        private Language()
        {
        }

        public Language(DeduperRecord record)
            : base(record)
        {
            LanguageCode = record.GetDenseString();

        }
    }
}
