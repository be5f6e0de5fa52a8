/*
 * Shared base for RFQ pages; each one requires an authenticated user.
 */
namespace Jalnotec.Rfq.Content
{
  using Jalnotec.ContentLibrary.Pages;

  public abstract class RfqPage : AuthenticatedContentPage
  {

  }
}
