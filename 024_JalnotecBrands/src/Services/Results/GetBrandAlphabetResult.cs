/*
 * Carries the brand alphabet back from the service as letter/count entries, alongside generic
 * facet data.
 */
namespace Jalnotec.Brands.Services.Results
{
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;

    public class GetBrandAlphabetLetterResult
    {
        public string Letter { get; set; }

        public int Count { get; set; }
    }

    public class GetBrandAlphabetResult : ResultBase
    {
        /// <summary>
        /// This has no default, so it stays null unless something assigns it.
        /// </summary>
        public IList<GetBrandAlphabetLetterResult> Alphabet { get; set; }

        public IReadOnlyCollection<GenericFacetDto> AlphabetFacets { get; set; }
    }
}
