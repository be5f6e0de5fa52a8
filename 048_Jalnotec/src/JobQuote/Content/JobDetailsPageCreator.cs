/*
 * Builds and saves the job quote details page beneath the MyJobQuotesPage branch. It then adds a
 * breadcrumb, a page title and the JobQuoteDetailsView widget to the page's Content zone. One
 * timestamp, read at the start, is passed to every SaveItem call, so the page and its widgets are
 * all saved with the same time.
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

    public class JobDetailsPageCreator : AbstractContentCreator<JobQuoteDetailsPage>
    {
        protected override JobQuoteDetailsPage Create()
        {
            var originalDateTime = DateTimeProvider.Current.Now;
            
var pageBranch = this.InitializePageWithParentType<JobQuoteDetailsPage>(typeof(MyJobQuotesPage));
// Name and Title share the same text. The page is kept out of both navigation and site search,
// unlike the list page, and is reached by its fixed URL.
pageBranch.Name = pageBranch.Title = "Job Quote Details";
pageBranch.Url = "/MyAccount/JobQuote/JobQuoteDetails";
pageBranch.ExcludeFromNavigation = true;
pageBranch.DisallowFromSiteSearch = true;


this.SaveItem(pageBranch, originalDateTime);


var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", pageBranch);


this.SaveItem(breadcrumb, originalDateTime);


this.SaveItem(this.InitializeWidget<PageTitle>("Content", pageBranch), originalDateTime);
    

// JobQuoteDetailsView allows only JobQuoteDetailsPage as its parent, which is the page type
// created here.
var jobQuoteDetailsView = this.InitializeWidget<JobQuoteDetailsView>("Content", pageBranch);


this.SaveItem(jobQuoteDetailsView, originalDateTime);

            return pageBranch;
        }
    }
}
