namespace Jalnotec.Tests.Content
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Web;
    using CommonServiceLocator;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Plugins.Caching;
    using Jalnotec.WebFramework;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Routing;
    using Moq;
    using Xunit;

    /// <summary>
    /// The page context's mode is asked by the content mode provider that was in place when it was set; a
    /// provider kept past its request (the content cache warmer's controllers keep theirs across the fake
    /// requests) asks the page context of the request in place, and without one answers its own mode.
    /// </summary>
    public class PageContextTests
    {
        private class Locator : ServiceLocatorImplBase
        {
            /// <summary>
            /// A single provider with a mocked cookie manager; the same instance is handed out for
            /// every service except the two handled below.
            /// </summary>
            public readonly ContentModeProvider Provider = new ContentModeProvider(new Mock<ICookieManager>().Object);

            /// <summary>
            /// A new PerRequestCacheManager on every request for that type, a UrlProvider built
            /// with null, and the shared provider for any other type.
            /// </summary>
            protected override object DoGetInstance(Type serviceType, string key) =>
                serviceType == typeof(IPerRequestCacheManager) ? new PerRequestCacheManager() : serviceType == typeof(IUrlProvider) ? new UrlProvider(null) : (object)this.Provider;

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => new object[0];
        }

        /// <summary>
        /// A page whose only link target is its fixed Url, used to check that GenerateUrl uses it.
        /// </summary>
        private class LinkablePage : AbstractPage, ILinkableContent
        {
            public string Url => "/AboutUs";
        }

        /// <summary>
        /// An empty Execute, so the view can be created and its helpers called without rendering
        /// anything.
        /// </summary>
        private class View : WebViewPage
        {
            public override void Execute()
            {
            }
        }

        /// <summary>
        /// Each call builds a new context with empty Items, so assigning one to HttpContext.Current
        /// drops whatever the previous request held.
        /// </summary>
        private static HttpContext Request() =>
            new HttpContext(new HttpRequest(string.Empty, "http://localhost/", string.Empty), new HttpResponse(new StringWriter()));

        [Fact]
        public void AProviderKeptPastItsRequest_AnswersItsOwnModeWhereTheRequestHasNoPageContext()
        {
            var locator = new Locator();
            ServiceLocator.SetLocatorProvider(() => locator);
            try
            {
                HttpContext.Current = Request();
                // Editing mode is set with null for the first two arguments; the provider in place
                // at this point then reports that unpublished content is shown.
                PageContext.SetContextTo(null, null, ContentMode.Editing);
                Assert.True(locator.Provider.DisplayUnpublishedContent);

                // A second request replaces the first; the assertion on the next line confirms it
                // has no page context.
                HttpContext.Current = Request();
                Assert.Null(PageContext.Current);
                // With no page context on the request, the kept provider answers from its own
                // mode, which here does not show unpublished content.
                Assert.False(locator.Provider.DisplayUnpublishedContent);
            }
            finally
            {
                // HttpContext.Current is static, so it is cleared even when an assertion fails.
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void AViewInViewingMode_LinksALinkablePageByItsUrl()
        {
            var locator = new Locator();
            ServiceLocator.SetLocatorProvider(() => locator);
            try
            {
                HttpContext.Current = Request();
                // The mocked site context is stored in the request's Items under
                // SiteContext.SiteContextCacheKey, where code reading the request's site context
                // finds it.
                HttpContext.Current.Items[SiteContext.SiteContextCacheKey] = new Mock<ISiteContext>().Object;
                PageContext.SetContextTo(null, null, ContentMode.Viewing);
                Assert.Equal("/AboutUs", new View().GenerateUrl(new LinkablePage()));
            }
            finally
            {
                HttpContext.Current = null;
            }
        }
    }
}
