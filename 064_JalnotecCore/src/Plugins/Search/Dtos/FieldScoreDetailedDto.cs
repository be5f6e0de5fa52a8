namespace Jalnotec.Core.Plugins.Search.Dtos;

/// <summary>
/// One field's part of a score breakdown with the factors behind it; ScoreUsed is false for a
/// field whose score the engine passed over (a lower branch of a "max of").
/// </summary>
public class FieldScoreDetailedDto : FieldScoreDto
{
  public float Boost { get; set; }

  public string MatchText { get; set; }

  public float TermFrequencyNormalized { get; set; }

  public float InverseDocumentFrequency { get; set; }

  public bool ScoreUsed { get; set; }
}
