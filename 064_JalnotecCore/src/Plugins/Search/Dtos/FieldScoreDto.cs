/*
 * Pairs a field name with its float score.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos;

public class FieldScoreDto
{
  public string Name { get; set; }

  public float Score { get; set; }
}
