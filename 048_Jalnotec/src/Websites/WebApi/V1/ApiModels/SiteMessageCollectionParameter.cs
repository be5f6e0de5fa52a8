/*
 * Carries filter, paging and sort inputs for listing site messages.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    public class SiteMessageCollectionParameter : BaseParameter
    {
        public string Name { get; set; }

        public string LanguageCode { get; set; }

        /// <summary>
        /// Nullable, so a request can leave the page unset.
        /// </summary>
        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public string Sort { get; set; }
    }
}
