namespace Jalnotec.Tests.Content
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content.Models;
    using Jalnotec.WebFramework.Content.Services.Interfaces;
    using Moq;
    using Unity;
    using Xunit;

    /// <summary>
    /// The content admin's publishing and cache clearing, through the services and controllers the
    /// container holds, against the test database.
    /// </summary>
    public class PagePublishingTests
    {
        [Fact]
        public void Publish_DatesAPagesUnpublishedItemsAndLayoutFields()
        {
            var key = new Random().Next(100000000, int.MaxValue);
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<ContentItem>().Insert(new ContentItem { ContentKey = key, PageContentKey = key, Class = "ContentPage", Name = "Page" + key, IsPage = true, IsDefaultVariant = true });
            var field = new ContentItemField { ContentKey = key, FieldName = "Body", FieldType = "General", DeviceType = string.Empty, StringValue = "<p>Edited</p>" };
            unitOfWork.GetRepository<ContentItemField>().Insert(field);
            unitOfWork.Save();
            var publishOn = DateTimeOffset.Now.AddSeconds(-1);

            TestDatabase.Locator.GetInstance<IPagePublishingService>().Publish(key, publishOn, null, new AdminUserProfile { Id = Guid.NewGuid() }, new List<ContentContextModel>());
            unitOfWork.Save();

            var saved = TestDatabase.UnitOfWork().GetRepository<ContentItem>().GetTableAsNoTracking().Single(o => o.ContentKey == key);
            Assert.Equal(publishOn, saved.PublishOn);
            Assert.Equal(publishOn, TestDatabase.UnitOfWork().GetRepository<ContentItemField>().GetTableAsNoTracking().Single(o => o.Id == field.Id).PublishOn);
        }

        [Fact]
        public void TheShellsClearCache_ClearsTheApplicationsCache()
        {
            // A cache of its own: the shared one holds what the other tests have cached.
            var cache = new Mock<ICacheManager>();
            var container = TestDatabase.Locator.GetInstance<IUnityContainer>().CreateChildContainer();
            container.RegisterInstance(cache.Object);
            var shell = (global::Jalnotec.ContentAdmin.Controllers.ShellController)container.Resolve<System.Web.Mvc.IController>("contentadmin:shell");

            shell.ClearCache();

            cache.Verify(o => o.Clear(), Times.Once);
        }
    }
}
