/*
 * Builds and saves the quote confirmation page under the cart page, with one content widget. Page
 * and widgets share a single timestamp.
 */
namespace Jalnotec.Rfq.Content
{
  using System;
  using Jalnotec.Cart.Content;
  using Jalnotec.Common.Providers;
  using Jalnotec.WebFramework.Content;

  public class RfqConfirmationPageCreator : AbstractContentCreator<Jalnotec.Rfq.Content.RfqConfirmationPage>
  {
    protected override RfqConfirmationPage Create()
    {
      DateTimeOffset now = DateTimeProvider.Current.Now;
      RfqConfirmationPage parentItem = this.InitializePageWithParentType<RfqConfirmationPage>(typeof (CartPage));
      // Name and Title get the same text in one chained assignment.
      parentItem.Name = parentItem.Title = "Quote Confirmation";
      parentItem.Url = "/Rfq/Confirmation";
      parentItem.ExcludeFromNavigation = true;
      // The page is saved before the widget is created under it.
      SaveItem(parentItem, now);
      RfqConfirmationView rfqConfirmationView = this.InitializeWidget<RfqConfirmationView>("Content", parentItem);
      SaveItem(rfqConfirmationView, now);
      // Copies old top content into a widget when it exists; this call takes the DateTime part of
      // now.
      CreateWidgetFromOldContentIfItExists("RfqConfirmation1_TopContent", "TopContent", rfqConfirmationView, now.DateTime);
      return parentItem;
    }
  }
}
