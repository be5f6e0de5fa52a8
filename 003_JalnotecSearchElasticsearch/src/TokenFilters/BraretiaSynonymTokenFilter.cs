/*
 * Builds an Elasticsearch synonym token filter from SearchSynonym rows read through a new unit of
 * work. It keeps rows for the current site language plus rows with no language. Create reads the
 * database on every call, so the filter reflects the table at the moment it is built.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Nest;

namespace Jalnotec.Search.Elasticsearch.TokenFilters
{
    [DependencyName("BraretiaSynonymTokenFilter")]
    public sealed class BraretiaSynonymTokenFilter : ICustomTokenFilterCreator
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public BraretiaSynonymTokenFilter(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        public string Name => "braretiaSynonym";

        public ITokenFilter Create()
        {
            // One-way entries become "synonym => word" so the synonym is rewritten to the word;
            // bidirectional entries become "synonym, word", to be treated as equivalent terms.
            var synonyms = GetSearchSynonyms().Select(s => s.Bidirectional ? s.Synonym + ", " + s.Word : s.Synonym + " => " + s.Word).ToList();
            // Rules are split into terms on whitespace and matched ignoring case, so a rule
            // entered as "Couch => Sofa" also applies to lowercase input.
            var braretiaSynonymTokenFilterDescriptor = new SynonymTokenFilterDescriptor().Tokenizer("whitespace").IgnoreCase(true).Expand(true);
            // When no rows match, a list holding one empty string is passed instead of an empty
            // list, so Synonyms always receives at least one entry.
            return braretiaSynonymTokenFilterDescriptor.Synonyms(synonyms.Any() ? synonyms : new List<string> { string.Empty});
        }

        private List<SearchSynonym> GetSearchSynonyms()
        {
            // Rows with a null LanguageId apply to every language. The filtered rows are
            // materialised with ToList before Create formats them.
            return unitOfWorkFactory.GetUnitOfWork().GetRepository<SearchSynonym>().GetTable().Where(o => o.LanguageId == SiteContext.Current.LanguageDto.Id || o.LanguageId == null).ToList();
        }
    }
}
