/*
 * Builds the "My Quotes" page under the My Account page and saves it. It then adds a breadcrumb, a
 * page title and the quotes view as content widgets, all with one timestamp.
 */
namespace Jalnotec.Rfq.Content
{
  using System;
  using Jalnotec.ContentLibrary.Pages;
  using Jalnotec.ContentLibrary.Widgets;
  using Jalnotec.Common.Providers;
  using Jalnotec.WebFramework.Content;

  public class RfqMyQuotesPageCreator : AbstractContentCreator<RfqMyQuotesPage>
  {
    protected override RfqMyQuotesPage Create()
    {
      DateTimeOffset now = DateTimeProvider.Current.Now;
      RfqMyQuotesPage rfqMyQuotesPage = this.InitializePageWithParentType<RfqMyQuotesPage>(typeof (MyAccountPage));
      rfqMyQuotesPage.Name = rfqMyQuotesPage.Title = "My Quotes";
      rfqMyQuotesPage.Url = "/MyAccount/Rfq/MyQuotes";
      // Unlike the other RFQ pages, this one is shown in navigation.
      rfqMyQuotesPage.ExcludeFromNavigation = false;
      this.SaveItem(rfqMyQuotesPage, now);
      // The widgets are created and saved in the order breadcrumb, title, view.
      SaveItem(this.InitializeWidget<Breadcrumb>("Content", rfqMyQuotesPage), now);
      SaveItem(this.InitializeWidget<PageTitle>("Content", rfqMyQuotesPage), now);
      RfqMyQuotesView rfqMyQuotesView = this.InitializeWidget<RfqMyQuotesView>("Content", rfqMyQuotesPage);
      SaveItem(rfqMyQuotesView, now);
      return rfqMyQuotesPage;
    }
  }
}
