namespace Jalnotec.Tests.Content
{
    using System;
    using System.Net;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Spire;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Spire.Models;
    using Jalnotec.Spire.NavigationFilters;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Providers;
    using Moq;
    using Xunit;

    public class ListPagesTests
    {
        /// <summary>
        /// The theme's links (urlForPage) and the wish list share mails (RedirectTo/MyListDetailPage) name the list pages by
        /// their class: each is a page type that the content start makes through its creator.
        /// </summary>
        [Fact]
        public void TheListPagesTheThemeAndMailsName_ArePageTypesWithCreators()
        {
            var types = TestDatabase.Locator.GetInstance<IContentItemTypeProvider>();
            var creators = TestDatabase.Locator.GetInstance<IContentCreatorFactory>();

            foreach (var name in new[] { "MyListsPage", "MyListDetailPage", "StaticListPage" })
            {
                var type = types.GetTypeForClassName(name);
                Assert.NotNull(typeof(IContentCreatorFactory).GetMethod("GetCreator").MakeGenericMethod(type).Invoke(creators, null));
            }
        }

        /// <summary>
        /// A remembered user (remember me) opens the pages of PagesToBeRemembered (MyLists, its default): the lists page and
        /// a list's detail page, by the types those pages have; another account page asks them to sign in.
        /// </summary>
        [Fact]
        public void ARememberedUser_OpensTheListPagesByTheirTypes_AndSignsInForAnother()
        {
            // The filter's page list is cached once built: built here from the setting in force.
            TestDatabase.Locator.GetInstance<ICacheManager>().Remove("RememberMeAllowedPages");
            var filter = (IsAuthorizedNavigationFilter)TestDatabase.Locator.GetInstance<INavigationFilter>("IsAuthorizedNavigationFilter");
            filter.Properties = new IsAuthorizedProperties();
            var website = new WebsiteDto { Id = Guid.NewGuid() };
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(website);
            siteContext.Setup(o => o.RememberedUserProfileDto).Returns(new UserProfileDto { UserName = "remembered" + Guid.NewGuid().ToString("N").Substring(0, 8), Websites = { website } });
            NavigationFilterResult Open(string type) => filter.Apply(new NavigationFilterParameter { SiteContext = siteContext.Object, Url = "/" + type, Type = NavigationFilterType.RetrievingPage, Page = new PageModel { Type = type } });

            Assert.Null(Open("MyListsPage"));
            Assert.Null(Open("MyListDetailPage"));
            Assert.Equal(HttpStatusCode.Found, Open("AccountSettingsPage").StatusCode);
        }

        /// <summary>
        /// A signed-in user whose profile is not on the current website does not open a role-restricted page.
        /// </summary>
        [Fact]
        public void ASignedInUserOfAnotherWebsite_DoesNotOpenARoleRestrictedPage()
        {
            var filter = (IsAuthorizedNavigationFilter)TestDatabase.Locator.GetInstance<INavigationFilter>("IsAuthorizedNavigationFilter");
            filter.Properties = new IsAuthorizedProperties { AllowedRoles = new[] { "Administrator" } };
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { UserName = "other" + Guid.NewGuid().ToString("N").Substring(0, 8) });

            var result = filter.Apply(new NavigationFilterParameter { SiteContext = siteContext.Object, Url = "/Admin", Type = NavigationFilterType.RetrievingPage, Page = new PageModel { Type = "ContentPage" } });
            Assert.Equal(HttpStatusCode.NotFound, result?.StatusCode);
        }
    }
}
