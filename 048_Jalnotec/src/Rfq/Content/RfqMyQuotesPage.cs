/*
 * Content page type for a user's quote list, styled "ma-my-quotes".
 */
namespace Jalnotec.Rfq.Content
{
  using Jalnotec.WebFramework.Content.Interfaces;

  public class RfqMyQuotesPage : RfqPage, ICreatableContent
  {
    protected override string DefaultCssClass => "ma-my-quotes";
  }
}
