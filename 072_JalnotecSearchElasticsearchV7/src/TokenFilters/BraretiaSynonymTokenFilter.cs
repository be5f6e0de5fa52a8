/*
 * Builds the braretiaSynonym token filter from the synonym rows for the current site language plus
 * rows with no language. Each row becomes one rule string. Rules are parsed with the whitespace
 * tokenizer, and expansion and leniency are enabled.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Nest;

namespace Jalnotec.Search.ElasticsearchV7.TokenFilters
{
	[DependencyName("BraretiaSynonymTokenFilter")]
	public sealed class BraretiaSynonymTokenFilter : ICustomTokenFilterCreator
	{
		private readonly IUnitOfWorkFactory _unitOfWorkFactory;

		public BraretiaSynonymTokenFilter(IUnitOfWorkFactory unitOfWorkFactory)
		{
			_unitOfWorkFactory = unitOfWorkFactory;
		}

		public string Name => "braretiaSynonym";

		/// <summary>
		/// One-way synonyms become "synonym =&gt; word" rules; bidirectional rows become
		/// "synonym, word", so both are treated as equivalent terms.
		/// </summary>
		public ITokenFilter Create()
		{
			// For example, Synonym "tv" and Word "television" give "tv, television" when
			// Bidirectional is set, and "tv => television" otherwise.
			var synonyms = GetSearchSynonyms()
				.Select(s => s.Bidirectional ? s.Synonym + ", " + s.Word : s.Synonym + " => " + s.Word)
				.ToList();

			// Lenient lets Elasticsearch skip rules it cannot parse instead of failing. When no
			// rows match, a single empty string is sent in place of an empty list.
			return new SynonymTokenFilterDescriptor()
					.Tokenizer("whitespace")
					.Lenient(true)
					.Expand(true)
					.Synonyms(synonyms.Any() ? synonyms : new List<string> { string.Empty });
		}

		private List<SearchSynonym> GetSearchSynonyms()
		{
			var unitOfWork = _unitOfWorkFactory.GetUnitOfWork();

			// SiteContext.Current is read inside the query, so the language used is the one in
			// effect when ToList runs.
			return unitOfWork.GetRepository<SearchSynonym>()
				.GetTable()
				.Where(o => o.LanguageId == SiteContext.Current.LanguageDto.Id || o.LanguageId == null)
				.ToList();
		}
	}
}
