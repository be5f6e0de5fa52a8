/*
 * Supplies an enabled flag and a function that configures a phrase suggester for a given text and
 * confidence.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query
{
    public interface IPhraseSuggestConfiguration : IDependency
    {
        bool Enabled { get; }

        Func<ISearchPhraseSuggesterDescriptor, ISearchPhraseSuggester> Configure(string text, double confidence);
    }
}
