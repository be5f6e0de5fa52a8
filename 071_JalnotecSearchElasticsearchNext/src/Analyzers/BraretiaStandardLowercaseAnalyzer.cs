/*
 * Defines an analyzer that splits text with the standard tokenizer and lowercases each token.
 * Unlike the whitespace-based analyzers, punctuation becomes a token boundary.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.Analyzers
{
    /// <summary>
    /// The dependency name starts lowercase, unlike most sibling analyzers, and equals Name.
    /// </summary>
    [DependencyName("braretiaStandardLowercaseAnalyzer")]
    public sealed class BraretiaStandardLowercaseAnalyzer : ICustomAnalyzerCreator
    {
        private readonly SearchGeneralSettings searchGeneralSettings;

        public string Name => "braretiaStandardLowercaseAnalyzer";

        public BraretiaStandardLowercaseAnalyzer(SearchGeneralSettings searchGeneralSettings) =>
            this.searchGeneralSettings = searchGeneralSettings;

        public ICustomAnalyzer Create()
        {
            var tokenFilters = new List<string>
            {
                "lowercase",
            };

            // The tokenizer is fixed here and does not depend on a setting. For example, "Size-XL"
            // yields "size" and "xl".
            return new CustomAnalyzerDescriptor().Tokenizer("standard").Filters(tokenFilters);
        }
    }
}
