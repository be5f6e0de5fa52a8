namespace Jalnotec.Tests.Content
{
    using System;
    using System.Net;
    using Jalnotec.Core.Context;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Spire.Models;
    using Jalnotec.Spire.Services;
    using Jalnotec.Tests.Data;
    using Moq;
    using Newtonsoft.Json;
    using Xunit;

    /// <summary>
    /// The content pages as the content admin stores them (node, page, versions, addresses), found by the
    /// service the container gives, against the test database.
    /// </summary>
    public class RetrievePageServiceTests
    {
        [Fact]
        public void APage_IsFoundByTypeAndUrl_InItsPublishedVersion_AndADraftStaysHidden()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var websiteId = Guid.NewGuid();
            var languageId = Guid.NewGuid();
            var type = "RetrieveTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var node = new Node { Id = Guid.NewGuid(), Type = type, WebsiteId = websiteId };
            unitOfWork.GetRepository<Node>().Insert(node);
            var page = new Page { Id = Guid.NewGuid(), NodeId = node.Id, IsDefaultVariant = true };
            unitOfWork.GetRepository<Page>().Insert(page);
            PageVersion Version(string name, DateTimeOffset? publishOn) => new PageVersion
            {
                PageId = page.Id,
                PublishOn = publishOn,
                Value = JsonConvert.SerializeObject(new PageModel { Id = page.Id, NodeId = node.Id, Name = name, Type = type })
            };
            unitOfWork.GetRepository<PageVersion>().Insert(Version("Old", DateTimeOffset.Now.AddDays(-2)));
            unitOfWork.GetRepository<PageVersion>().Insert(Version("Current", DateTimeOffset.Now.AddDays(-1)));
            unitOfWork.GetRepository<PageVersion>().Insert(Version("Draft", null));
            unitOfWork.GetRepository<PageUrl>().Insert(new PageUrl { NodeId = node.Id, WebsiteId = websiteId, LanguageId = languageId, Url = "/" + type + "-old", PublishOn = DateTimeOffset.Now.AddDays(-2) });
            unitOfWork.GetRepository<PageUrl>().Insert(new PageUrl { NodeId = node.Id, WebsiteId = websiteId, LanguageId = languageId, Url = "/" + type, PublishOn = DateTimeOffset.Now.AddDays(-1) });
            unitOfWork.GetRepository<PageUrl>().Insert(new PageUrl { NodeId = node.Id, WebsiteId = websiteId, LanguageId = languageId, Url = "/" + type + "-draft" });
            unitOfWork.Save();
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = websiteId });
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = languageId });
            var service = TestDatabase.Locator.GetInstance<IRetrievePageService>();

            Assert.Equal("Current", service.GetPageByType(TestDatabase.UnitOfWork(), siteContext.Object, type).Page.Name);
            var byUrl = service.GetPageByUrl(TestDatabase.UnitOfWork(), siteContext.Object, type.ToLower() + "/?x=1");
            Assert.Equal(new object[] { HttpStatusCode.OK, "Current" }, new object[] { byUrl.StatusCode, byUrl.Page.Name });
            Assert.Equal("/" + type, service.GetUrlByTypeAndLanguageId(TestDatabase.UnitOfWork(), siteContext.Object, type));
            Assert.Null(service.GetPageByUrl(TestDatabase.UnitOfWork(), siteContext.Object, "/" + type + "-draft").Page);
            Assert.Equal(HttpStatusCode.NotFound, service.GetPageByType(TestDatabase.UnitOfWork(), siteContext.Object, type + "x").StatusCode);
        }
    }
}
