/*
 * Returns a stemmer token filter descriptor with no language or other option set, under the name
 * "braretiaStemmer".
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.TokenFilters
{
    using Jalnotec.Core.Context;

    using Nest;

    /// <summary>
    /// Exposes a stemmer filter named "braretiaStemmer".
    /// </summary>
    [DependencyName("BraretiaStemmerTokenFilter")]
    public sealed class BraretiaStemmerTokenFilter : ICustomTokenFilterCreator
    {
        public string Name => "braretiaStemmer";

        public ITokenFilter Create()
        {
            return new StemmerTokenFilterDescriptor();
        }
    }
}
