/*
 * Enumerates the Hawksearch environments, with explicit values zero through two.
 */
namespace Jalnotec.Search.Hawksearch.SystemSettings
{
  public enum HawksearchEnviornmentType
  {
    Devlopment = 0,
    Test = 1,
    Production = 2
  }
}
