using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.Analyzers
{
    /// <summary>
    /// The dependency name must match Name so lookups by either string resolve to this creator.
    /// </summary>
    [DependencyName("BraretiaDimensionalAnalyzer")]
    public sealed class BraretiaDimensionalAnalyzer : ICustomAnalyzerCreator
    {
        public string Name => "BraretiaDimensionalAnalyzer";

        public ICustomAnalyzer Create()
        {
            // Order matters: tokens are lowercased before braretiaDimensional sees them, so that
            // filter only has to handle lowercase input.
            var filters = new List<string> { "lowercase", "braretiaDimensional" };

            return new CustomAnalyzerDescriptor().Tokenizer("whitespace").Filters(filters);
        }
    }
}
