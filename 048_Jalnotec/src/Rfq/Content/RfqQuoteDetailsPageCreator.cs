namespace Jalnotec.Rfq.Content
{
  using System;
  using Jalnotec.ContentLibrary.Widgets;
  using Jalnotec.Common.Providers;
  using Jalnotec.WebFramework.Content;

  /// <summary>
  /// Builds the quote detail page under My Quotes.
  /// </summary>
  public class RfqQuoteDetailsPageCreator : AbstractContentCreator<RfqQuoteDetailsPage>
  {
    protected override RfqQuoteDetailsPage Create()
    {
      DateTimeOffset now = DateTimeProvider.Current.Now;
      RfqQuoteDetailsPage itemModel1 = this.InitializePageWithParentType<RfqQuoteDetailsPage>(typeof (RfqMyQuotesPage));
      itemModel1.Name = "Quote Details";
      itemModel1.Url = "/MyAccount/Rfq/MyQuotes/QuoteDetails";
      // Reached from a quote link, so it is kept out of navigation and site search.
      itemModel1.ExcludeFromNavigation = true;
      itemModel1.DisallowFromSiteSearch = true;
      this.SaveItem(itemModel1, now);
      SaveItem(this.InitializeWidget<Breadcrumb>("Content", itemModel1), now);
      RfqQuoteDetailsView itemModel2 = this.InitializeWidget<RfqQuoteDetailsView>("Content", itemModel1);
      SaveItem(itemModel2, now);
      return itemModel1;
    }
  }
}
