/*
 * Supplies a token filter named braretiaStemmer whose Create returns a stemmer filter descriptor
 * with no options set.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchV7.TokenFilters
{
	[DependencyName("BraretiaStemmerTokenFilter")]
	public sealed class BraretiaStemmerTokenFilter : ICustomTokenFilterCreator
	{
		public string Name => "braretiaStemmer";

		public ITokenFilter Create() => new StemmerTokenFilterDescriptor();
	}
}
