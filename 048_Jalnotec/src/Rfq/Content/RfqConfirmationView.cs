/*
 * Widget that is allowed only on the quote confirmation page.
 */
namespace Jalnotec.Rfq.Content
{
  using Jalnotec.ContentLibrary.Widgets;
  using Jalnotec.WebFramework.Content.Attributes;

  [AllowedParents(typeof (RfqConfirmationPage))]
  public class RfqConfirmationView : ContentWidget
  {

  }
}
