/*
 * Supplies an Elasticsearch stemmer token filter named braretiaStemmer with no language set, which
 * leaves the language at Elasticsearch's default.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.TokenFilters
{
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
