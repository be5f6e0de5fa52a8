using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.TokenFilters
{
	/// <summary>
	/// Registered under this name and exposed to analyzers as "braretiaSynonym"; changing either breaks
	/// analyzers that reference the filter.
	/// </summary>
	[DependencyName("BraretiaSynonymTokenFilter")]
	public sealed class BraretiaSynonymTokenFilter : ICustomTokenFilterCreator
	{
		private readonly IUnitOfWorkFactory unitOfWorkFactory;

		public BraretiaSynonymTokenFilter(IUnitOfWorkFactory unitOfWorkFactory) => this.unitOfWorkFactory = unitOfWorkFactory;

		public string Name => "braretiaSynonym";

		public ITokenFilter Create()
		{
			// One-way entries use Elasticsearch's "a => b" form so the synonym maps onto the word;
			// bidirectional entries become "synonym, word", so both are treated as equivalent terms.
			var synonyms = GetSearchSynonyms().Select(s => s.Bidirectional ? s.Synonym + ", " + s.Word : s.Synonym + " => " + s.Word).ToList();

			// An empty list is replaced by a single empty rule so the filter always has a synonyms
			// value.
			return new SynonymTokenFilterDescriptor().Tokenizer("whitespace").Lenient().Expand().Synonyms(synonyms.Any() ? synonyms : new List<string> { string.Empty });
		}

		private List<SearchSynonym> GetSearchSynonyms()
		{
			// Takes synonyms for the current site language plus those with no language set.
			return unitOfWorkFactory.GetUnitOfWork().GetRepository<SearchSynonym>().GetTable()
				.Where(o => o.LanguageId == SiteContext.Current.LanguageDto.Id || o.LanguageId == null).ToList();
		}
	}
}
