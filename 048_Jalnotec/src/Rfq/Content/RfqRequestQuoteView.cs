/*
 * Widget allowed only on the request-a-quote page.
 */
namespace Jalnotec.Rfq.Content
{
  using Jalnotec.ContentLibrary.Widgets;
  using Jalnotec.WebFramework.Content.Attributes;

  [AllowedParents(typeof (RfqRequestQuotePage))]
  public class RfqRequestQuoteView : ContentWidget
  {

  }
}
