/*
 * Defines an analyzer that splits only on whitespace and lowercases each token, so punctuation
 * stays inside tokens.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.Analyzers
{
    [DependencyName("BraretiaLowercaseAnalyzer")]
    public sealed class BraretiaLowercaseAnalyzer : ICustomAnalyzerCreator
    {
        /// <summary>
        /// Equals CustomAnalyzers.BraretiaLowercaseAnalyzer.
        /// </summary>
        public string Name => "braretiaLowercaseAnalyzer";

        public ICustomAnalyzer Create() =>
            new CustomAnalyzerDescriptor().Tokenizer("whitespace").Filters(new List<string> { "lowercase" });
    }
}
