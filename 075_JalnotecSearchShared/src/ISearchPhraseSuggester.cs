/*
 * Adds phrase-specific settings on top of field and size: text, nullable confidence and maximum
 * errors, highlight tags and a sequence of direct generators.
 */
using System.Collections.Generic;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query;

namespace Jalnotec.Search.Shared
{
    public interface ISearchPhraseSuggester : ISearchSuggester
    {
        string Text { get; set; }

        double? Confidence { get; set; }

        double? MaxErrors { get; set; }

        ISearchPhraseSuggestHighlight Highlight { get; set; }

        IEnumerable<ISearchDirectGenerator> DirectGenerator { get; set; }
    }
}
