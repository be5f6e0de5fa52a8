/*
 * Paged translation-dictionary input with three optional string filters: keyword, source and
 * language code.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Websites.Services.Parameters
{
    public class GetTranslationDictionaryCollectionParameter : PagingParameterBase
    {
        public string Keyword { get; set; }

        public string Source { get; set; }

        public string LanguageCode { get; set; }
    }
}
