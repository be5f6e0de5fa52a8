namespace Jalnotec.Rfq.Content
{
  using System;
  using Jalnotec.Cart.Content;
  using Jalnotec.Common.Providers;
  using Jalnotec.WebFramework.Content;

  /// <summary>
  /// Builds the quote request page under the cart page at "/Rfq".
  /// </summary>
  public class RfqRequestQuotePageCreator : AbstractContentCreator<RfqRequestQuotePage>
  {
    protected override RfqRequestQuotePage Create()
    {
      DateTimeOffset now = DateTimeProvider.Current.Now;
      RfqRequestQuotePage itemModel1 = this.InitializePageWithParentType<RfqRequestQuotePage>(typeof (CartPage));
      itemModel1.Name = itemModel1.Title = "Request a Quote";
      itemModel1.Url = "/Rfq";
      itemModel1.ExcludeFromNavigation = true;
      // The page is saved before its widget so the widget has a stored parent.
      this.SaveItem(itemModel1, now);
      RfqRequestQuoteView itemModel2 = this.InitializeWidget<RfqRequestQuoteView>("Content", itemModel1);
      SaveItem(itemModel2, now);
      return itemModel1;
    }
  }
}
