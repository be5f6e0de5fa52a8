/*
 * Content page type for the request-a-quote form, styled "rfq-form".
 */
namespace Jalnotec.Rfq.Content
{
  using Jalnotec.WebFramework.Content.Interfaces;

  public class RfqRequestQuotePage : RfqPage, ICreatableContent
  {
    protected override string DefaultCssClass => "rfq-form";
  }
}
