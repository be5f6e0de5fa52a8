/*
 * Widget allowed only on the My Quotes page.
 */
namespace Jalnotec.Rfq.Content
{
  using Jalnotec.ContentLibrary.Widgets;
  using Jalnotec.Core.Context;
  using Jalnotec.WebFramework.Content.Attributes;

  [AllowedParents(typeof (RfqMyQuotesPage))]
  public class RfqMyQuotesView : ContentWidget
  {
    /// <summary>
    /// Null when no user profile is in context; otherwise the user's salesperson count.
    /// </summary>
    public int? SalespersonsCount => SiteContext.Current.UserProfileDto?.Salespersons.Count;
  }
}
