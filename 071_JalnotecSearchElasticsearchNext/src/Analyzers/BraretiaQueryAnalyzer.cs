/*
 * Defines the search-time analyzer. It makes the same tokenizer choice and uses the same filter
 * chain as BraretiaIndexAnalyzer, but has no html_strip char filter.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.Analyzers
{
    [DependencyName("BraretiaQueryAnalyzer")]
    public sealed class BraretiaQueryAnalyzer : ICustomAnalyzerCreator
    {
        private readonly SearchGeneralSettings searchGeneralSettings;

        public string Name => "braretiaQueryAnalyzer";

        public BraretiaQueryAnalyzer(SearchGeneralSettings searchGeneralSettings) =>
            this.searchGeneralSettings = searchGeneralSettings;

        public ICustomAnalyzer Create()
        {
            // This ternary matches the index analyzer's. If the two diverged for one setting,
            // query tokens would be split differently from the indexed tokens they must match.
            var tokenizer = this.searchGeneralSettings.NonAlphanumericCharacters ? "whitespace" : "standard";

            // Order matters: lowercase runs first, so "Boxes" reaches the synonym, stop and
            // stemmer filters as "boxes".
            var tokenFilters = new List<string>
            {
                "lowercase",
                "braretiaSynonym",
                "braretiaStop",
                "braretiaStemmer",
                "braretiaDimensional",
            };

            return new CustomAnalyzerDescriptor().Tokenizer(tokenizer).Filters(tokenFilters);
        }
    }
}
