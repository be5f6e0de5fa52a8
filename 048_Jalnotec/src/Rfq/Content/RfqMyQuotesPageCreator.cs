namespace Jalnotec.Rfq.Content
{
  using System;
  using Jalnotec.ContentLibrary.Pages;
  using Jalnotec.ContentLibrary.Widgets;
  using Jalnotec.Common.Providers;
  using Jalnotec.WebFramework.Content;

  /// <summary>
  /// Builds the My Quotes page under My Account, with breadcrumb, title and quote list widgets.
  /// </summary>
  public class RfqMyQuotesPageCreator : AbstractContentCreator<RfqMyQuotesPage>
  {
    protected override RfqMyQuotesPage Create()
    {
      DateTimeOffset now = DateTimeProvider.Current.Now;
      RfqMyQuotesPage itemModel1 = this.InitializePageWithParentType<RfqMyQuotesPage>(typeof (MyAccountPage));
      itemModel1.Name = itemModel1.Title = "My Quotes";
      itemModel1.Url = "/MyAccount/Rfq/MyQuotes";
      // Unlike the other quote pages, this one appears in navigation.
      itemModel1.ExcludeFromNavigation = false;
      this.SaveItem(itemModel1, now);
      // Widgets are saved in this order; it is the order they are added to the Content zone.
      SaveItem(this.InitializeWidget<Breadcrumb>("Content", itemModel1), now);
      SaveItem(this.InitializeWidget<PageTitle>("Content", itemModel1), now);
      RfqMyQuotesView itemModel2 = this.InitializeWidget<RfqMyQuotesView>("Content", itemModel1);
      SaveItem(itemModel2, now);
      return itemModel1;
    }
  }
}
