/*
 * Widget allowed only on the quote details page.
 */
namespace Jalnotec.Rfq.Content
{
  using Jalnotec.ContentLibrary.Widgets;
  using Jalnotec.Core.Context;
  using Jalnotec.WebFramework.Content.Attributes;

  [AllowedParents(typeof (RfqQuoteDetailsPage))]
  public class RfqQuoteDetailsView : ContentWidget
  {
    /// <summary>
    /// Null when no user profile is in context.
    /// </summary>
    public int? SalespersonsCount => SiteContext.Current.UserProfileDto?.Salespersons.Count;
  }
}
