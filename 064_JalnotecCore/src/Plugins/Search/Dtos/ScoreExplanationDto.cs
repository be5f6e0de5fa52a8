/*
 * Breaks a search score into its total boost plus per-field aggregate and detailed scores; both
 * lists are null until set.
 */
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Search.Dtos
{
    public class ScoreExplanationDto
    {
        public float TotalBoost { get; set; }

        public List<FieldScoreDto> AggregateFieldScores { get; set; }

        public List<FieldScoreDetailedDto> DetailedFieldScores { get; set; }
    }
}
