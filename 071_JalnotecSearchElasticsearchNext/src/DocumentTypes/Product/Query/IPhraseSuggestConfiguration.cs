/*
 * Optional phrase suggester for product searches. Enabled reports whether it applies, and
 * Configure builds a suggester setup from query text and a confidence value.
 */
using System;
using System.Linq.Expressions;
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query
{
    public interface IPhraseSuggestConfiguration : IDependency
    {
        bool Enabled { get; }

        Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester> Configure(
            string text,
            double confidence);
    }
}
