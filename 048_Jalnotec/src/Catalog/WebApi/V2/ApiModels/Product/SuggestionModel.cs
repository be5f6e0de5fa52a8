/*
 * Copies a search suggestion, its highlighted form and its score from the search DTO. The empty
 * constructor leaves both strings null and the score zero.
 */
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public class SuggestionModel
    {
        public SuggestionModel()
        {
        }

        public SuggestionModel(SuggestionDto suggestionDto)
        {
            HighlightedSuggestion = suggestionDto.HighlightedSuggestion;
            Suggestion = suggestionDto.Suggestion;
            Score = suggestionDto.Score;
        }

        public string HighlightedSuggestion { get; set; }

        public string Suggestion { get; set; }

        public double Score { get; set; }
    }
}
