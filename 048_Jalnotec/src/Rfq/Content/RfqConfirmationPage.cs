/*
 * Content page type for the quote confirmation step, styled "rfq-confirmation".
 */
namespace Jalnotec.Rfq.Content
{
  using Jalnotec.WebFramework.Content.Interfaces;

  public class RfqConfirmationPage : RfqPage, ICreatableContent
  {
    protected override string DefaultCssClass => "rfq-confirmation";
  }
}
