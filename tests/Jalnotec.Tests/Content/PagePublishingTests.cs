/*
 * Tests of publishing and cache clearing in the content admin, run against the test database
 * through services and controllers resolved from the container. One test publishes a page directly
 * through the publishing service. Two go through the ContentItemsController's PublishMultiple list
 * with a mocked content context registered in a child container, after the page state service has
 * marked the page unpublished: one publishes a draft widget field, the other reads a scheduled
 * publish date back. The last resolves the shell controller with a mocked cache manager and checks
 * that ClearCache clears it once.
 */
namespace Jalnotec.Tests.Content
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.ContentAdmin.Models.ContentItems;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Models;
    using Jalnotec.WebFramework.Content.Services.Interfaces;
    using Moq;
    using Unity;
    using Xunit;

    /// <summary>
    /// The content admin's publishing and cache clearing, through the services and controllers the
    /// container holds, against the test database.
    /// </summary>
    public class PagePublishingTests : IDisposable
    {
        // The request's objects that these tests' child containers built with their stand-ins (kept, outside a
        // request, for the whole thread) stay out of the later tests.
        public void Dispose() => FallBackCache.Clear();

        [Fact]
        public void Publish_DatesAPagesUnpublishedItemsAndLayoutFields()
        {
            // Only key itself is used in this test, so the upper bound needs no room for offsets.
            var key = new Random().Next(100000000, int.MaxValue);
            var unitOfWork = TestDatabase.UnitOfWork();
            // The page and its field are inserted without PublishOn, so both start unpublished.
            unitOfWork.GetRepository<ContentItem>().Insert(new ContentItem { ContentKey = key, PageContentKey = key, Class = "ContentPage", Name = "Page" + key, IsPage = true, IsDefaultVariant = true });
            var field = new ContentItemField { ContentKey = key, FieldName = "Body", FieldType = "General", DeviceType = string.Empty, StringValue = "<p>Edited</p>" };
            unitOfWork.GetRepository<ContentItemField>().Insert(field);
            unitOfWork.Save();
            // One second in the past, so the publish date has already passed when it is read back.
            var publishOn = DateTimeOffset.Now.AddSeconds(-1);

            // Publish is given null as its third argument and an empty list of content contexts.
            TestDatabase.Locator.GetInstance<IPagePublishingService>().Publish(key, publishOn, null, new AdminUserProfile { Id = Guid.NewGuid() }, new List<ContentContextModel>());
            // The test saves its own unit of work before reading back through a new one.
            unitOfWork.Save();

            var saved = TestDatabase.UnitOfWork().GetRepository<ContentItem>().GetTableAsNoTracking().Single(o => o.ContentKey == key);
            Assert.Equal(publishOn, saved.PublishOn);
            // The field gets the same publish date as the page.
            Assert.Equal(publishOn, TestDatabase.UnitOfWork().GetRepository<ContentItemField>().GetTableAsNoTracking().Single(o => o.Id == field.Id).PublishOn);
        }

        [Fact]
        public void ContentItemsPublishMultiple_PublishesAPagesEditedWidgetField()
        {
            // Leaves room for key + 2 below the upper bound.
            var key = new Random().Next(100000000, int.MaxValue - 2);
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = new Website { Name = "Publish " + key, DomainName = key + ".example", Theme = new Theme { Name = "Publish " + key } };
            unitOfWork.DataProvider.Insert(website);
            unitOfWork.Save();
            var items = unitOfWork.GetRepository<ContentItem>();
            items.Insert(new ContentItem { ContentKey = key, VariantKey = key + 1, Path = (key + 1).ToString(), PageContentKey = key, WebsiteId = website.Id, Class = "ContentPage", Name = "Page" + key, IsPage = true, IsDefaultVariant = true, PublishOn = DateTimeOffset.Now.AddDays(-1) });
            // A RichContent widget in the Content zone under the page, published yesterday.
            items.Insert(new ContentItem { ContentKey = key + 2, ParentKey = key, PageContentKey = key, WebsiteId = website.Id, Class = "RichContent", Zone = "Content", PublishOn = DateTimeOffset.Now.AddDays(-1) });
            // The widget's field as the admin API saves an edit: a draft, not yet published.
            var field = new ContentItemField { ContentKey = key + 2, FieldName = "Body", FieldType = "General", DeviceType = string.Empty, StringValue = "<p>Edited</p>" };
            unitOfWork.GetRepository<ContentItemField>().Insert(field);
            unitOfWork.Save();
            // The signed-in content administrator, whom a request's admin context gives.
            var administrator = new AdminUserProfile { Id = Guid.NewGuid() };
            var context = new Mock<IContentContextProvider>();
            context.Setup(o => o.CurrentUserProfile).Returns(administrator);
            context.Setup(o => o.CurrentWebsite).Returns(website);
            context.Setup(o => o.IsUserContentApprover).Returns(true);
            context.Setup(o => o.CurrentDateTimeProvider).Returns(Jalnotec.Common.Providers.DateTimeProvider.Current);
            var container = TestDatabase.Locator.GetInstance<IUnityContainer>().CreateChildContainer();
            // Registered in a child container so that the controller and services resolved from it
            // get this context, while the root container is left as it was.
            container.RegisterInstance(context.Object);
            // The controller is resolved by the name "contentadmin:contentitems" and cast to its
            // concrete type, so its actions can be called directly.
            var controller = (global::Jalnotec.ContentAdmin.Controllers.ContentItemsController)container.Resolve<System.Web.Mvc.IController>("contentadmin:contentitems");

            // The page state marks the edited page unpublished (as the shell's redopagestateforkey does),
            // and the publish list offers its row for the page's layout and general fields.
            container.Resolve<IPageStateService>().UpdateAll(key + 1);
            // The GET PublishMultiple action returns a partial view whose model lists the modified
            // pages.
            var list = (PublishMultipleViewModel)((System.Web.Mvc.PartialViewResult)controller.PublishMultiple()).Model;
            // The page has exactly one modified context, the row for its layout and general
            // fields.
            var row = list.ModifiedPages.Single(o => o.Page.ContentKey == key).ModifiedContexts.Single();
            Assert.True(row.IsPlaceholderForModifiedLayout);

            // Posts that row back under its own key; the two remaining arguments are null.
            var result = controller.PublishMultiple(new[] { new KeyContentContextModel(row, row.Key) }, null, null);

            Assert.IsType<System.Web.Mvc.JsonResult>(result);
            var published = TestDatabase.UnitOfWork().GetRepository<ContentItemField>().GetTableAsNoTracking().Single(o => o.Id == field.Id);
            // The field now has a publish date that is not in the future.
            Assert.True(published.PublishOn <= DateTimeOffset.Now);
            // The approver recorded on the field is the administrator that the mocked context
            // returns.
            Assert.Equal(administrator.Id, published.ApprovedById);
            // After publishing, no page state row for the page is still marked unpublished.
            Assert.False(TestDatabase.UnitOfWork().GetRepository<ContentPageState>().GetTableAsNoTracking().Any(o => o.ContentKey == key && o.IsUnpublished));
        }

        [Fact]
        public void ContentItemsPublishMultiple_ListsAModifiedPageWithItsScheduledPublishDate()
        {
            var key = new Random().Next(100000000, int.MaxValue - 2);
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = new Website { Name = "Scheduled " + key, DomainName = key + ".example", Theme = new Theme { Name = "Scheduled " + key } };
            unitOfWork.DataProvider.Insert(website);
            unitOfWork.Save();
            var items = unitOfWork.GetRepository<ContentItem>();
            items.Insert(new ContentItem { ContentKey = key, VariantKey = key + 1, Path = (key + 1).ToString(), PageContentKey = key, WebsiteId = website.Id, Class = "ContentPage", Name = "Page" + key, IsPage = true, IsDefaultVariant = true, PublishOn = DateTimeOffset.Now.AddDays(-1) });
            items.Insert(new ContentItem { ContentKey = key + 2, ParentKey = key, PageContentKey = key, WebsiteId = website.Id, Class = "RichContent", Zone = "Content", PublishOn = DateTimeOffset.Now.AddDays(-1) });
            // One field already scheduled for a future publish, and a later edit still a draft.
            var scheduledOn = new DateTimeOffset(DateTime.UtcNow.Date.AddDays(2), TimeSpan.Zero);
            var fields = unitOfWork.GetRepository<ContentItemField>();
            // The Title field is scheduled for that date; the Body field below has no PublishOn
            // and stays a draft.
            fields.Insert(new ContentItemField { ContentKey = key + 2, FieldName = "Title", FieldType = "General", DeviceType = string.Empty, StringValue = "Scheduled", PublishOn = scheduledOn });
            fields.Insert(new ContentItemField { ContentKey = key + 2, FieldName = "Body", FieldType = "General", DeviceType = string.Empty, StringValue = "<p>Edited</p>" });
            unitOfWork.Save();
            var context = new Mock<IContentContextProvider>();
            context.Setup(o => o.CurrentUserProfile).Returns(new AdminUserProfile { Id = Guid.NewGuid() });
            context.Setup(o => o.CurrentWebsite).Returns(website);
            context.Setup(o => o.IsUserContentApprover).Returns(true);
            context.Setup(o => o.CurrentDateTimeProvider).Returns(Jalnotec.Common.Providers.DateTimeProvider.Current);
            var container = TestDatabase.Locator.GetInstance<IUnityContainer>().CreateChildContainer();
            container.RegisterInstance(context.Object);
            var controller = (global::Jalnotec.ContentAdmin.Controllers.ContentItemsController)container.Resolve<System.Web.Mvc.IController>("contentadmin:contentitems");
            // As in the previous test, the page state is recomputed for the page's variant key
            // before the list is read.
            container.Resolve<IPageStateService>().UpdateAll(key + 1);

            var list = (PublishMultipleViewModel)((System.Web.Mvc.PartialViewResult)controller.PublishMultiple()).Model;

            // The listed page's ExistingPublishOn is the Title field's scheduled date.
            Assert.Equal(scheduledOn, list.ModifiedPages.Single(o => o.Page.ContentKey == key).ExistingPublishOn);
        }

        [Fact]
        public void TheShellsClearCache_ClearsTheApplicationsCache()
        {
            // A cache of its own: the shared one holds what the other tests have cached.
            var cache = new Mock<ICacheManager>();
            // The mock cache is registered in a child container, so the resolved shell controller
            // gets it instead of the shared cache.
            var container = TestDatabase.Locator.GetInstance<IUnityContainer>().CreateChildContainer();
            container.RegisterInstance(cache.Object);
            // Resolved by the name "contentadmin:shell" and cast, so ClearCache can be called
            // directly.
            var shell = (global::Jalnotec.ContentAdmin.Controllers.ShellController)container.Resolve<System.Web.Mvc.IController>("contentadmin:shell");

            shell.ClearCache();

            // Clear must be called exactly once on the registered cache manager.
            cache.Verify(o => o.Clear(), Times.Once);
        }
    }
}
