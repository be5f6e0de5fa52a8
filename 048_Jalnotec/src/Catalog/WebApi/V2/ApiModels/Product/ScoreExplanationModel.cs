/*
 * Maps a search score explanation DTO to a model that holds the total boost and two lists of
 * per-field scores, each converted item by item.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public class ScoreExplanationModel
    {
        public ScoreExplanationModel()
        {
        }

        public ScoreExplanationModel(ScoreExplanationDto scoreExplanationDto)
        {
            // A null DTO returns early and yields an empty model: boost 0 and both lists null,
            // with no exception.
            if (scoreExplanationDto == null)
            {
                return;
            }

            TotalBoost = scoreExplanationDto.TotalBoost;
            // Each list stays null when its DTO list is null.
            AggregateFieldScores = scoreExplanationDto.AggregateFieldScores?.Select(o => new FieldScoreModel(o)).ToArray();
            DetailedFieldScores = scoreExplanationDto.DetailedFieldScores?.Select(o => new FieldScoreDetailedModel(o)).ToArray();
        }

        public float TotalBoost { get; set; }

        public ICollection<FieldScoreModel> AggregateFieldScores { get; set; }

        public ICollection<FieldScoreDetailedModel> DetailedFieldScores { get; set; }
    }
}
