/*
 * Brand alphabet result with per-letter counts and search facets; both properties stay null until
 * they are set.
 */
namespace Jalnotec.Brands.Services.Results
{
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;

    public class GetBrandAlphabetResult : ResultBase
    {
        public IList<GetBrandAlphabetLetterResult> Alphabet { get; set; }

        public IReadOnlyCollection<GenericFacetDto> AlphabetFacets { get; set; }
    }
}
