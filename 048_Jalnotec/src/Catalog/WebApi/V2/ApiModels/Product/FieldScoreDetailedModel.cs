/*
 * Copies one field's search-scoring breakdown into an API model: its score, boost, matched text,
 * normalized term frequency, inverse document frequency and whether the score was used.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using Jalnotec.Core.Plugins.Search.Dtos;

    public class FieldScoreDetailedModel
    {
        public FieldScoreDetailedModel()
        {
        }

        /// <summary>
        /// Copies seven values one to one with no rounding. A null DTO throws
        /// NullReferenceException.
        /// </summary>
        public FieldScoreDetailedModel(FieldScoreDetailedDto fieldScoreDetailedDto)
        {
            this.Name = fieldScoreDetailedDto.Name;
            this.Score = fieldScoreDetailedDto.Score;
            this.Boost = fieldScoreDetailedDto.Boost;
            this.MatchText = fieldScoreDetailedDto.MatchText;
            this.TermFrequencyNormalized = fieldScoreDetailedDto.TermFrequencyNormalized;
            this.InverseDocumentFrequency = fieldScoreDetailedDto.InverseDocumentFrequency;
            this.ScoreUsed = fieldScoreDetailedDto.ScoreUsed;
        }

        public string Name { get; set; }

        public float Score { get; set; }

        public float Boost { get; set; }

        public string MatchText { get; set; }

        public float TermFrequencyNormalized { get; set; }

        public float InverseDocumentFrequency { get; set; }

        /// <summary>
        /// ScoreUsed is passed through as the DTO sets it; this model does not decide it.
        /// </summary>
        public bool ScoreUsed { get; set; }
    }
}
