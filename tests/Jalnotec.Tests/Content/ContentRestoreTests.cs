namespace Jalnotec.Tests.Content
{
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Context;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;
    using Moq;
    using Unity;
    using Xunit;

    /// <summary>
    /// A page copied, rolled back and restored to its previous version through the content admin's
    /// contentitems controller and the services the container gives, against the test database.
    /// </summary>
    public class ContentRestoreTests : IDisposable
    {
        // The request's objects that these tests' child containers built with their stand-ins (kept, outside a
        // request, for the whole thread) stay out of the later tests.
        public void Dispose() => FallBackCache.Clear();

        [Fact]
        public void APage_IsCopied_RolledBackAndRestored_ToItsPreviousVersion()
        {
            var key = new Random().Next(100000000, int.MaxValue - 10);
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = new Website { Name = "Restore " + key, DomainName = key + ".example", Theme = new Theme { Name = "Restore " + key } };
            unitOfWork.DataProvider.Insert(website);
            unitOfWork.Save();
            var now = DateTimeOffset.UtcNow;
            var previous = new DateTimeOffset(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, TimeSpan.Zero).AddDays(-2);
            // The page sits under a home page, as pages do (a copy goes beside it).
            unitOfWork.GetRepository<ContentItem>().Insert(new ContentItem { ContentKey = key + 5, VariantKey = key + 6, Path = (key + 6).ToString(), PageContentKey = key + 5, WebsiteId = website.Id, Class = "HomePage", Name = "Home" + key, IsPage = true, IsDefaultVariant = true, PublishOn = previous.AddDays(-1) });
            unitOfWork.GetRepository<ContentItem>().Insert(new ContentItem { ContentKey = key, VariantKey = key + 1, ParentKey = key + 6, Path = (key + 6) + "," + (key + 1), PageContentKey = key, WebsiteId = website.Id, Class = "ContentPage", Name = "Page" + key, IsPage = true, IsDefaultVariant = true, PublishOn = previous.AddDays(-1) });
            ContentItemField Field(string value, DateTimeOffset? publishOn) => new ContentItemField { ContentKey = key, FieldName = "Body", FieldType = "General", DeviceType = string.Empty, StringValue = value, PublishOn = publishOn };
            unitOfWork.GetRepository<ContentItemField>().Insert(Field("<p>Previous</p>", previous));
            unitOfWork.GetRepository<ContentItemField>().Insert(Field("<p>Current</p>", previous.AddDays(1)));
            unitOfWork.Save();
            var context = new Mock<IContentContextProvider>();
            context.Setup(o => o.CurrentUserProfile).Returns(new AdminUserProfile { Id = Guid.NewGuid(), UserName = "admin_content" });
            context.Setup(o => o.CurrentWebsite).Returns(website);
            context.Setup(o => o.IsUserContentApprover).Returns(true);
            context.Setup(o => o.CurrentDateTimeProvider).Returns(Jalnotec.Common.Providers.DateTimeProvider.Current);
            var container = TestDatabase.Locator.GetInstance<IUnityContainer>().CreateChildContainer();
            container.RegisterInstance(context.Object);
            var controller = (global::Jalnotec.ContentAdmin.Controllers.ContentItemsController)container.Resolve<IController>("contentadmin:contentitems");
            string Body(bool pending) => TestDatabase.UnitOfWork().GetRepository<ContentItemField>().GetTableAsNoTracking()
                .Where(o => o.ContentKey == key && o.FieldName == "Body" && (o.PublishOn == null) == pending).OrderByDescending(o => o.PublishOn).Select(o => o.StringValue).FirstOrDefault();

            // The rollback reads the widgets' templates for the request's website (its theme).
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = website.Id, ThemeId = website.ThemeId });
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            try
            {
                this.CopyRollBackAndRestore(key, previous, container, controller, Body);
            }
            finally
            {
                siteContextService.Reset();
            }
        }

        private void CopyRollBackAndRestore(int key, DateTimeOffset previous, IUnityContainer container, global::Jalnotec.ContentAdmin.Controllers.ContentItemsController controller, Func<bool, string> Body)
        {
            var copyKey = container.Resolve<IPageCopyService>().CopyPage(key, "Copy" + key, true);
            Assert.NotEqual(key, copyKey);
            Assert.True(TestDatabase.UnitOfWork().GetRepository<ContentItem>().GetTableAsNoTracking().Any(o => o.ContentKey == copyKey && o.Name == "Copy" + key));

            // Rolled back now: the previous version becomes the current published one.
            Assert.Contains("isSuccess = True", ((JsonResult)controller.RollbackAndPublish(key, previous.UtcDateTime)).Data.ToString());
            Assert.Equal("<p>Previous</p>", Body(false));

            // Restored (pending approval) to the version of the day after: a draft holds it.
            Assert.Contains("isSuccess = True", ((JsonResult)controller.Restore(key, previous.AddDays(1).UtcDateTime)).Data.ToString());
            Assert.Equal("<p>Current</p>", Body(true));

            // A date the page was never published on is refused.
            Assert.Contains("isSuccess = False", ((JsonResult)controller.Restore(key, previous.AddHours(1).UtcDateTime)).Data.ToString());
        }
    }
}
