/*
 * Abstract authenticated base shared by MyJobQuotesPage and JobQuoteDetailsPage.
 * MyJobQuotesPageIsEnabledFilter is typed against this class, so its checks are written for either
 * page.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;

namespace Jalnotec.JobQuote.Content
{
    public abstract class JobQuotePage : AuthenticatedContentPage
    {
        protected JobQuotePage()
        {
        }
    }
}
