/*
 * Paging parameter for translation dictionary collections, with keyword, source and language code
 * filters, all null unless set.
 */
namespace Jalnotec.Websites.Services.Parameters
{
    using Jalnotec.Core.Services;

    using System;
    [Obsolete("Due to performance limitations of the API design, this is no longer used by Spire.")]
    public class GetTranslationDictionaryCollectionParameter : PagingParameterBase
    {
        public string Keyword { get; set; }

        public string Source { get; set; }

        public string LanguageCode { get; set; }
    }
}
