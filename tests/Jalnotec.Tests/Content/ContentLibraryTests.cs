namespace Jalnotec.Tests.Content
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CommonServiceLocator;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Context;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Moq;
    using Xunit;

    /// <summary>
    /// The content library's pages keep their fields through the content item model: a page's URL
    /// gains its leading slash and rich text is stored as the HTML parser writes it back.
    /// </summary>
    public class ContentLibraryTests
    {
        /// <summary>Stands for the container: the field resolver sets the value on the field it is given.</summary>
        private class Locator : ServiceLocatorImplBase
        {
            /// <summary>
            /// Public so the test can set up the mock after building the locator; the same mock
            /// instance is returned for every request.
            /// </summary>
            public readonly Mock<IContextFieldResolver> Resolver = new Mock<IContextFieldResolver>();

            /// <summary>
            /// Whatever service type or key is asked for, the answer is the resolver mock.
            /// </summary>
            protected override object DoGetInstance(Type serviceType, string key) => this.Resolver.Object;

            /// <summary>
            /// No service has several instances here: every request for all instances gets an empty
            /// array.
            /// </summary>
            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => new object[0];
        }

        [Fact]
        public void ContentPage_FieldsSetThroughTheModel_AreCleanedAndReadBack()
        {
            var locator = new Locator();
            // The callback writes the raw value onto the field and returns that same field, so a
            // property getter reads back whatever SetValue stored, including any change SetValue
            // makes to it.
            locator.Resolver.Setup(o => o.ResolveAndSetField(It.IsAny<ContentItemFieldModel>(), It.IsAny<string>()))
                .Returns((ContentItemFieldModel field, string value) =>
                {
                    field.SetValue(value);
                    return field;
                });
            ServiceLocator.SetLocatorProvider(() => locator);

            // The URL is given without a leading slash; the assertion below expects "/about" back.
            var page = new NewsPage { Url = "about", Title = "About us", Summary = "<p>Who <b>we</b> are</p>", Author = "Ann" };

            Assert.Equal("/about", page.Url);
            Assert.Equal("About us", page.Title);
            Assert.Equal("<p>Who <b>we</b> are</p>", page.Summary);
            Assert.Equal("Ann", page.Author);
            // Css is never set, yet it reads back as an empty style element.
            Assert.Equal("<style></style>", page.Css);
            // The field dictionary is keyed in lower case ("author"), not by the property name
            // Author.
            Assert.True(page.CurrentContentItemFields.ContainsKey("author"));
        }

        [Fact]
        public void HeaderContentCreator_MigratingAHeader_CarriesItsDisplayCartToTheHeaderWidget()
        {
            // Random.Next excludes its upper bound, so key is at most int.MaxValue - 3 and key + 1
            // cannot overflow. The random value keeps this test's rows apart from rows left by
            // other runs.
            var key = new Random().Next(100000000, int.MaxValue - 2);
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = new Website { Name = "Header " + key, DomainName = key + ".example", Theme = new Theme { Name = "Header " + key } };
            unitOfWork.DataProvider.Insert(website);
            unitOfWork.Save();
            // A header made before the header widget: its cart setting stands on the page itself.
            var publishedOn = DateTimeOffset.Now.AddDays(-1);
            // The existing header page: content key key, variant key key + 1, and its Path is the
            // variant key as text.
            unitOfWork.GetRepository<ContentItem>().Insert(new ContentItem { ContentKey = key, VariantKey = key + 1, Path = (key + 1).ToString(), PageContentKey = key, WebsiteId = website.Id, Class = "Header", Name = "Header", IsPage = true, IsDefaultVariant = true, PublishOn = publishedOn });
            unitOfWork.GetRepository<ContentItemField>().Insert(new ContentItemField { ContentKey = key, FieldName = "DisplayCart", FieldType = "General", DeviceType = string.Empty, StringValue = "Never", PublishOn = publishedOn });
            unitOfWork.Save();
            var context = new Mock<IContentContextProvider>();
            context.Setup(o => o.CurrentWebsite).Returns(website);
            var language = new Language { Id = Guid.NewGuid() };
            context.Setup(o => o.CurrentLanguage).Returns(language);
            context.Setup(o => o.DefaultLanguage).Returns(language);
            context.Setup(o => o.CurrentDateTimeProvider).Returns(Jalnotec.Common.Providers.DateTimeProvider.Current);
            // Replace returns a delegate that undoes the swap; it is called in the finally block.
            var restore = TestDatabase.Replace(context.Object);
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = website.Id, ThemeId = website.ThemeId });
            // Mock.Get works here only because the locator's NonHttpSiteContextService is a Moq
            // mock; Reset in finally removes this setup again.
            var siteContextService = Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            siteContextService.Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            // The creator's request objects (kept for the thread outside a request) are built anew with the stand-ins, and dropped after.
            FallBackCache.Clear();
            try
            {
                // GetOrCreate is expected to return the variant key of the header that already
                // exists (key + 1), not the key of a new page.
                Assert.Equal(key + 1, TestDatabase.Locator.GetInstance<IContentCreatorFactory>().GetCreator<Header>().GetOrCreate());
            }
            finally
            {
                FallBackCache.Clear();
                siteContextService.Reset();
                restore();
            }

            var items = TestDatabase.UnitOfWork();
            // Single requires exactly one HeaderView item whose parent is the header's content
            // key.
            var headerView = items.GetRepository<ContentItem>().GetTableAsNoTracking().Single(o => o.ParentKey == key && o.Class == "HeaderView");
            Assert.Equal("Never", items.GetRepository<ContentItemField>().GetTableAsNoTracking().Single(o => o.ContentKey == headerView.ContentKey && o.FieldName == "DisplayCart").StringValue);
        }
    }
}
