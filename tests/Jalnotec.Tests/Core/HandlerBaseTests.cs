/*
 * Checks HandlerBase's paging, its reviewer check, its forbidden results and its copying of custom
 * properties between parameters, entities and results. PageHandler pages a fixed query of 1 to 25
 * and records what the base returned. A Locator, installed as the global ServiceLocator, supplies
 * the content mode and entity definition mocks. Each test therefore calls UseLocator before
 * acting, because the base resolves those services through that global provider.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CommonServiceLocator;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Moq;
    using Xunit;

    public class HandlerBaseTests
    {
        public class PageParameter : PagingParameterBase
        {
        }

        public class PageResult : PagingResultBase
        {
        }

        /// <summary>A module's handler, as the modules write them over HandlerBase.</summary>
        private class PageHandler : HandlerBase<PageParameter, PageResult>
        {
            public override int Order => 100;

            public IList<int> Items { get; private set; }

            public bool Reviewer { get; private set; }

            public override PageResult Execute(IUnitOfWork unitOfWork, PageParameter parameter, PageResult result)
            {
                // A range of 1 to 25 stands in for a module's query. The unit of work is null in
                // every test, so paging here must work on the given query alone.
                this.Items = this.ApplyPaging(unitOfWork, parameter, result, Enumerable.Range(1, 25).AsQueryable()).ToList();
                this.Reviewer = this.IsReviewer();
                // Forbidding twice with the same message in different case lets the test check
                // that the second message is dropped.
                return parameter.Sort == "forbid" ? this.Forbidden(this.Forbidden(result, "No access"), "NO ACCESS") : result;
            }
        }

        /// <summary>Stands for the container: the content mode and the entity definitions.</summary>
        private class Locator : ServiceLocatorImplBase
        {
            public readonly Mock<IContentModeProvider> ContentMode = new Mock<IContentModeProvider>();

            public readonly Mock<IEntityDefinitionProvider> Definitions = new Mock<IEntityDefinitionProvider>();

            /// <summary>
            /// Every requested type other than the content mode provider gets the definitions mock,
            /// whatever key is given.
            /// </summary>
            protected override object DoGetInstance(Type serviceType, string key) =>
                serviceType == typeof(IContentModeProvider) ? (object)this.ContentMode.Object : this.Definitions.Object;

            /// <summary>
            /// No service here is asked for as several instances.
            /// </summary>
            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => new object[0];
        }

        private static Locator UseLocator(ContentMode contentMode)
        {
            var locator = new Locator();
            locator.ContentMode.Setup(o => o.CurrentContentMode).Returns(contentMode);
            // The provider is static and process-wide, so the last call decides what every later
            // resolution sees.
            ServiceLocator.SetLocatorProvider(() => locator);
            return locator;
        }

        [Fact]
        public void Execute_PagesTheQuery_AndCountsThePages()
        {
            UseLocator(ContentMode.Viewing);
            var handler = new PageHandler();

            // Page 3 with size 10 over 25 items skips 20 and takes 21 to 25. The total pages are
            // ceil(25 / 10) = 3.
            var result = handler.Execute(null, new PageParameter { Page = 3, PageSize = 10, DefaultPageSize = 20 }, new PageResult());

            Assert.Equal(new[] { 21, 22, 23, 24, 25 }, handler.Items);
            Assert.Equal((3, 10, 20, 3, 25), (result.Page, result.PageSize, result.DefaultPageSize, result.TotalPages, result.TotalCount));
            Assert.False(handler.Reviewer);
        }

        [Fact]
        public void Execute_WithNoPageSizeAndAPageBelowOne_TakesTheDefaultSizeAndTheFirstPage()
        {
            UseLocator(ContentMode.Previewing);
            var handler = new PageHandler();

            // A page size of 0 takes the default of 7, and page 0 is raised to 1. That gives items
            // 1 to 7 and ceil(25 / 7) = 4 pages.
            var result = handler.Execute(null, new PageParameter { Page = 0, PageSize = 0, DefaultPageSize = 7 }, new PageResult());

            Assert.Equal(Enumerable.Range(1, 7), handler.Items);
            Assert.Equal((1, 7, 4), (result.Page, result.PageSize, result.TotalPages));
            // Previewing counts as a reviewer, while Viewing in the test above does not.
            Assert.True(handler.Reviewer);
        }

        [Fact]
        public void Forbidden_MarksTheResult_AndAddsAMessageOnlyOnceIgnoringCase()
        {
            UseLocator(ContentMode.Editing);

            var result = new PageHandler().Execute(null, new PageParameter { PageSize = 5, DefaultPageSize = 5, Sort = "forbid" }, new PageResult());

            Assert.Equal((ResultCode.Error, SubCode.Forbidden), (result.ResultCode, result.SubCode));
            // The first message keeps its own casing, and "NO ACCESS" is not added.
            Assert.Equal("No access", result.Message);
        }

        /// <summary>
        /// The definition is named by Brand's full type name, while the lookups below use the short
        /// name.
        /// </summary>
        private static EntityDefinitionDto Definition(params PropertyDefinitionDto[] properties) =>
            new EntityDefinitionDto(typeof(Brand).FullName) { Properties = properties.ToList() };

        /// <summary>
        /// The refusal of a changed read-only property (an HttpException 403) is not run here: under
        /// Mono an HttpException brings up System.Web's hosting, which swaps the configuration for
        /// the web one and so empties the appSettings that later tests read.
        /// </summary>
        [Fact]
        public void CopyCustomPropertiesToEntity_SetsEditableProperties_AndPassesAnUnchangedReadOnlyOne()
        {
            var locator = UseLocator(ContentMode.Viewing);
            locator.Definitions.Setup(o => o.GetByNameForRoles(nameof(Brand), It.IsAny<List<string>>())).Returns(Definition(
                new PropertyDefinitionDto("System.String") { Name = "color", IsCustomProperty = true, CanEdit = true, CanView = true },
                new PropertyDefinitionDto("System.String") { Name = "secret", IsCustomProperty = true, CanEdit = false, CanView = true }));
            var brand = new Brand();
            // The entity already holds "kept", so sending the same value for the read-only
            // property is accepted.
            brand.SetProperty("secret", "kept");

            // The parameter key "Color" matches the definition "color" ignoring case, and the
            // value is read back below under "color".
            HandlerBase.CopyCustomPropertiesToEntity(new PageParameter { Properties = { ["Color"] = "red", ["secret"] = "kept" } }, brand);

            Assert.Equal("red", brand.GetProperty("color", null));
            Assert.Equal("kept", brand.GetProperty("secret", null));
        }

        [Fact]
        public void CopyCustomPropertiesToResult_CopiesOnlyViewableCustomProperties()
        {
            var locator = UseLocator(ContentMode.Viewing);
            locator.Definitions.Setup(o => o.GetByNameForRoles(nameof(Brand), It.IsAny<List<string>>())).Returns(Definition(
                new PropertyDefinitionDto("System.String") { Name = "color", IsCustomProperty = true, CanView = true },
                new PropertyDefinitionDto("System.String") { Name = "hidden", IsCustomProperty = true, CanView = false }));
            var brand = new Brand();
            // The value is stored as "Color" while the definition says "color", and the expected
            // result key is the entity's "Color".
            brand.SetProperty("Color", "red");
            brand.SetProperty("hidden", "x");
            brand.SetProperty("undefined", "y");
            var result = new PageResult();

            HandlerBase.CopyCustomPropertiesToResult(brand, result);

            // "hidden" is not viewable and "undefined" has no definition, so only Color is copied.
            Assert.Equal(new Dictionary<string, string> { ["Color"] = "red" }, result.Properties);
        }
    }
}
