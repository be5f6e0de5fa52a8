/*
 * Builds the hidden quote details page under My Quotes, with a breadcrumb and the details view.
 * Page and widgets are saved with one timestamp.
 */
namespace Jalnotec.Rfq.Content
{
  using System;
  using Jalnotec.ContentLibrary.Widgets;
  using Jalnotec.Common.Providers;
  using Jalnotec.WebFramework.Content;

  public class RfqQuoteDetailsPageCreator : AbstractContentCreator<RfqQuoteDetailsPage>
  {
    protected override RfqQuoteDetailsPage Create()
    {
      DateTimeOffset now = DateTimeProvider.Current.Now;
      RfqQuoteDetailsPage rfqQuoteDetailsPage = this.InitializePageWithParentType<RfqQuoteDetailsPage>(typeof (RfqMyQuotesPage));
      // Only Name is set, because this page's Title returns Name.
      rfqQuoteDetailsPage.Name = "Quote Details";
      rfqQuoteDetailsPage.Url = "/MyAccount/Rfq/MyQuotes/QuoteDetails";
      rfqQuoteDetailsPage.ExcludeFromNavigation = true;
      // Kept out of both navigation and site search; it is reached from the quote list.
      rfqQuoteDetailsPage.DisallowFromSiteSearch = true;
      // The page is saved before widgets are created under it.
      this.SaveItem(rfqQuoteDetailsPage, now);
      SaveItem(this.InitializeWidget<Breadcrumb>("Content", rfqQuoteDetailsPage), now);
      RfqQuoteDetailsView rfqQuoteDetailsView = this.InitializeWidget<RfqQuoteDetailsView>("Content", rfqQuoteDetailsPage);
      SaveItem(rfqQuoteDetailsView, now);
      return rfqQuoteDetailsPage;
    }
  }
}
