/*
 * A page type that adds no members to AbstractPage.
 */
namespace Jalnotec.WebFramework.Content
{
  public class UnsupportedPage : AbstractPage
  {
  }
}
