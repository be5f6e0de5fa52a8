/*
 * Maps suggester names to suggesters. Phrase, visible only inside this assembly, builds a
 * suggester from a fresh PhraseSuggesterDescriptor and overwrites any entry with the same key.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.Model.Suggesters
{
    public class SuggestContainerDescriptor : Dictionary<string, ISearchSuggester>
    {
        internal SuggestContainerDescriptor Phrase(string key, System.Func<ISearchPhraseSuggesterDescriptor, ISearchPhraseSuggester> value)
        {
            this[key] = value.Invoke(new PhraseSuggesterDescriptor());
            return this;
        }
    }
}
