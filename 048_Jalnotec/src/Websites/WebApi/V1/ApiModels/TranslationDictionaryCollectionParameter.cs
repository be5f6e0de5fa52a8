/*
 * Carries keyword, source, language, paging and sort inputs for listing translation dictionary
 * entries.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    public class TranslationDictionaryCollectionParameter : BaseParameter
    {
        public string KeyWord { get; set; }

        public string Source { get; set; }

        public string LanguageCode { get; set; }

        /// <summary>
        /// Nullable, so a request can leave the page unset.
        /// </summary>
        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}
