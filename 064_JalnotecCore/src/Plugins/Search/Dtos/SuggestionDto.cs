/*
 * Search suggestion text, a highlighted form of it, and its score.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class SuggestionDto
    {
        public string HighlightedSuggestion { get; set; }

        public double Score { get; set; }

        public string Suggestion { get; set; }
    }
}
