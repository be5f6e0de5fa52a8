/*
 * Checks contracts between entities and the services that use them. These cover UserProfile as
 * IUserProfile and its display name, and the CMS state of a content template. They also cover the
 * featured-image choice for a product line and how a content field's type is stored. Each test
 * builds its collaborators from Moq mocks, and the unit-of-work mocks serve in-memory lists.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Jalnotec.Admin.Services;
    using Jalnotec.Brands.Services.Pipelines.Parameters;
    using Jalnotec.Brands.Services.Pipelines.Pipes.CreateGetBrandProductLineResult;
    using Jalnotec.Brands.Services.Pipelines.Results;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Providers;
    using Moq;
    using Xunit;

    public class EntityContractTests
    {
        [Fact]
        public void UserProfile_IsTheUserProfileThatEmailsAndImportersTake_AndShowsItsNameOrElseItsUserName()
        {
            // A whitespace-only first name and an empty last name count as no name, so the display
            // name falls back to the user name.
            object storedEntity = new UserProfile { UserName = "jdoe", FirstName = " ", LastName = string.Empty };

            var userProfile = storedEntity as IUserProfile;
            Assert.NotNull(userProfile);
            Assert.Equal("jdoe", userProfile.GetDisplayName());

            userProfile.IsPasswordChangeRequired = true;
            // Setting the flag through the interface changes the stored entity, since both refer
            // to the same object.
            Assert.True(((UserProfile)storedEntity).IsPasswordChangeRequired);
            // A first name alone is enough to be shown instead of the user name.
            Assert.Equal("Ann", new UserProfile { UserName = "ann", FirstName = "Ann" }.GetDisplayName());
        }

        [Fact]
        public void TemplateCmsState_UnusedIsDeleted_InUseIsActive_OnlyFormerlyUsedIsPublished()
        {
            // The repository returns this list lazily, so rows added later are seen by the next
            // state query.
            var rows = new List<ContentItem>();
            var contentItems = new Mock<IRepository<ContentItem>>();
            contentItems.Setup(o => o.GetTableAsNoTracking()).Returns(() => rows.AsQueryable());
            var unitOfWork = new Mock<IUnitOfWork>();
            unitOfWork.Setup(o => o.GetRepository<ContentItem>()).Returns(contentItems.Object);
            var unitOfWorkFactory = new Mock<IUnitOfWorkFactory>();
            unitOfWorkFactory.Setup(o => o.GetUnitOfWork()).Returns(unitOfWork.Object);
            var service = new ContentItemTemplateService(unitOfWorkFactory.Object);
            // Items refer to this template by Class "RichContent" and TemplateView "Blog/Post",
            // the group and name joined by a slash.
            var template = new ContentItemTemplate { ContentItemClass = "RichContent", Group = "Blog", Name = "Post" };

            // No content item uses the template, so its state is None.
            Assert.Equal(ContentItemTemplateCmsState.None, service.GetContentItemTemplateCmsState(template));

            // A published version of content key 7 uses the template, making it Active.
            rows.Add(new ContentItem { ContentKey = 7, Class = "RichContent", TemplateView = "Blog/Post", PublishOn = DateTimeOffset.Now.AddDays(-2) });
            Assert.Equal(ContentItemTemplateCmsState.Active, service.GetContentItemTemplateCmsState(template));

            // A newer version of key 7 switches to another view. The template is then used only by
            // an older version, which gives Published.
            rows.Add(new ContentItem { ContentKey = 7, Class = "RichContent", TemplateView = "Blog/Other", PublishOn = DateTimeOffset.Now.AddDays(-1) });
            Assert.Equal(ContentItemTemplateCmsState.Published, service.GetContentItemTemplateCmsState(template));
        }

        [Fact]
        public void ProductLineFeaturedImage_ManualWinsOverDynamic_AndNeitherGivesTheNotFoundImage()
        {
            var settings = new Mock<CatalogGeneralSettings>();
            settings.Setup(o => o.NotFoundMediumImagePath).Returns("/notfound.jpg");
            var translation = new Mock<IEntityTranslationService>();
            // The translation stub compiles the property expression and returns the line's own
            // value untranslated.
            translation.Setup(o => o.TranslateProperty(It.IsAny<ProductLine>(), It.IsAny<Expression<Func<ProductLine, string>>>()))
                .Returns((ProductLine line, Expression<Func<ProductLine, string>> property) => property.Compile()(line));
            var pipe = new PopulateFeaturedImageFields(settings.Object, translation.Object);

            // Runs the pipe with a null first argument and a fresh result, then returns the result
            // the pipe filled in.
            GetBrandProductLineResult Featured(ProductLine line) => pipe.Execute(
                null,
                new CreateGetBrandProductLineResultParameter { ProductLine = line },
                new CreateGetBrandProductLineResultResult { GetBrandProductLineResult = new GetBrandProductLineResult() }).GetBrandProductLineResult;

            // A whitespace-only manual path counts as absent, so the dynamic path and its alt text
            // are used.
            var dynamic = Featured(new ProductLine { ManualImagePath = " ", DynamicImagePath = "/dynamic.jpg", DynamicImageAltText = "Dynamic" });
            Assert.Equal("/dynamic.jpg", dynamic.FeaturedImagePath);
            Assert.Equal("Dynamic", dynamic.FeaturedImageAltText);

            // With both paths set, the manual one wins and brings the manual alt text.
            var manual = Featured(new ProductLine { ManualImagePath = "/manual.jpg", DynamicImagePath = "/dynamic.jpg", ManualImageAltText = "Manual" });
            Assert.Equal("/manual.jpg", manual.FeaturedImagePath);
            Assert.Equal("Manual", manual.FeaturedImageAltText);

            // With neither path set, the not-found medium image from the catalog settings is used.
            Assert.Equal("/notfound.jpg", Featured(new ProductLine()).FeaturedImagePath);
        }

        [Fact]
        public void ContentFieldType_IsStoredByTheEntityEnumsName_AndReadBackFromIt()
        {
            // Create returns a new field each time, so the mapped entity is a fresh object.
            var fields = new Mock<IRepository<ContentItemField>>();
            fields.Setup(o => o.Create()).Returns(() => new ContentItemField());
            var unitOfWork = new Mock<IUnitOfWork>();
            unitOfWork.Setup(o => o.GetRepository<ContentItemField>()).Returns(fields.Object);
            var unitOfWorkFactory = new Mock<IUnitOfWorkFactory>();
            unitOfWorkFactory.Setup(o => o.GetUnitOfWork()).Returns(unitOfWork.Object);
            var mapper = new ContentItemMapper(new Mock<IContentItemTypeProvider>().Object, unitOfWorkFactory.Object);

            // Mapping a model to an entity stores the enum value's name as a string and inserts
            // the entity through the repository.
            var stored = mapper.Map(new ContentItemFieldModel { FieldName = "Title", FieldType = FieldType.Contextual, StringValue = "Welcome" });
            Assert.Equal("Contextual", stored.FieldType);
            fields.Verify(o => o.Insert(stored));

            // Reading an entity back parses the stored name into the enum.
            Assert.Equal(FieldType.Contextual, mapper.Map(stored).FieldType);
            // With no stored field type the model gets FieldType.General.
            Assert.Equal(FieldType.General, mapper.Map(new ContentItemField { FieldName = "Width" }).FieldType);
        }
    }
}
