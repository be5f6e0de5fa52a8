/*
 * Builds the hidden "Request a Quote" page under the cart page at "/Rfq", adds its form view
 * widget and saves both with one timestamp.
 */
namespace Jalnotec.Rfq.Content
{
  using System;
  using Jalnotec.Cart.Content;
  using Jalnotec.Common.Providers;
  using Jalnotec.WebFramework.Content;

  public class RfqRequestQuotePageCreator : AbstractContentCreator<RfqRequestQuotePage>
  {
    protected override RfqRequestQuotePage Create()
    {
      DateTimeOffset now = DateTimeProvider.Current.Now;
      RfqRequestQuotePage rfqRequestQuotePage = this.InitializePageWithParentType<RfqRequestQuotePage>(typeof (CartPage));
      rfqRequestQuotePage.Name = rfqRequestQuotePage.Title = "Request a Quote";
      rfqRequestQuotePage.Url = "/Rfq";
      rfqRequestQuotePage.ExcludeFromNavigation = true;
      // The page is saved before its widget is created with it as parent.
      this.SaveItem(rfqRequestQuotePage, now);
      RfqRequestQuoteView rfqRequestQuoteView = this.InitializeWidget<RfqRequestQuoteView>("Content", rfqRequestQuotePage);
      SaveItem(rfqRequestQuoteView, now);
      return rfqRequestQuotePage;
    }
  }
}
