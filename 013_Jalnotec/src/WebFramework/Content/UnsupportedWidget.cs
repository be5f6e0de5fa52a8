/*
 * A widget type whose only member is a settable CssClass override.
 */
namespace Jalnotec.WebFramework.Content
{
  public class UnsupportedWidget : AbstractWidget
  {
    public override string CssClass { get; set; }
  }
}
