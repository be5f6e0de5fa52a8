/*
 * Builds and saves the job quote list page under the My Account branch. It then adds a breadcrumb,
 * a page title and MyJobQuotesView to the page's Content zone. All saves share one timestamp taken
 * at the start.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Data.Entities;
using Jalnotec.ContentLibrary.Versioning.Enums;
using Jalnotec.WebFramework.Content;
using Jalnotec.Common.Providers;



namespace Jalnotec.JobQuote.Content
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.General;
    using Jalnotec.Core.SystemSetting.Groups.RequisitionLists;
    using Jalnotec.ContentLibrary.Versioning.Enums;
    using Jalnotec.Core.BasePages.GlobalPages;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content.Security;
    using Jalnotec.Core.SystemSetting.Groups.QuickOrder;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.ContentLibrary.Widgets;

    public class MyJobQuotesPageCreator : AbstractContentCreator<MyJobQuotesPage>
    {
        protected override MyJobQuotesPage Create()
        {
            var originalDateTime = DateTimeProvider.Current.Now;
            
// MyJobQuotesPage is the parent type that JobDetailsPageCreator passes when it initializes the
// details page, so the details page hangs beneath this one.
var pageBranch = this.InitializePageWithParentType<MyJobQuotesPage>(typeof(MyAccountPage));
pageBranch.Name = pageBranch.Title = "My Job Quotes";
pageBranch.Url = "/MyAccount/JobQuote/MyJobQuotes";
// Unlike the details page, this page appears in navigation, and its site-search setting is left at
// the default.
pageBranch.ExcludeFromNavigation = false;


this.SaveItem(pageBranch, originalDateTime);


var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", pageBranch);


this.SaveItem(breadcrumb, originalDateTime);


this.SaveItem(this.InitializeWidget<PageTitle>("Content", pageBranch), originalDateTime);
    

// MyJobQuotesView is restricted to MyJobQuotesPage parents, which matches this page.
var myJobQuotesView = this.InitializeWidget<MyJobQuotesView>("Content", pageBranch);


this.SaveItem(myJobQuotesView, originalDateTime);

            return pageBranch;
        }
    }
}
