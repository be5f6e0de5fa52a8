namespace Jalnotec.Tests.Content
{
    using System;
    using System.Collections.Generic;
    using CommonServiceLocator;
    using Jalnotec.ContentLibrary.Pages;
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
            public readonly Mock<IContextFieldResolver> Resolver = new Mock<IContextFieldResolver>();

            protected override object DoGetInstance(Type serviceType, string key) => this.Resolver.Object;

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => new object[0];
        }

        [Fact]
        public void ContentPage_FieldsSetThroughTheModel_AreCleanedAndReadBack()
        {
            var locator = new Locator();
            locator.Resolver.Setup(o => o.ResolveAndSetField(It.IsAny<ContentItemFieldModel>(), It.IsAny<string>()))
                .Returns((ContentItemFieldModel field, string value) =>
                {
                    field.SetValue(value);
                    return field;
                });
            ServiceLocator.SetLocatorProvider(() => locator);

            var page = new NewsPage { Url = "about", Title = "About us", Summary = "<p>Who <b>we</b> are</p>", Author = "Ann" };

            Assert.Equal("/about", page.Url);
            Assert.Equal("About us", page.Title);
            Assert.Equal("<p>Who <b>we</b> are</p>", page.Summary);
            Assert.Equal("Ann", page.Author);
            Assert.Equal("<style></style>", page.Css);
            Assert.True(page.CurrentContentItemFields.ContainsKey("author"));
        }
    }
}
