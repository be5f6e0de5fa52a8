/*
 * Checks that the entity translation service gives each entity the translated value for the
 * requested language. When no row matches, the service falls back to the entity's own value, and
 * it caches both outcomes. Mocks stand in for the unit-of-work chain, the entity definitions, the
 * cache and the debug mode. The cache mock has no setups, so its reads give Moq's defaults and it
 * is only verified afterwards.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Linq;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Moq;
    using Xunit;
    using ILocalizationService = Jalnotec.Core.Localization.IEntityTranslationService;

    public class EntityTranslationServiceTests
    {
        [Fact]
        public void TranslateProperties_GivesEachEntityItsTranslation_OrItsOwnValue_AndCachesBoth()
        {
            var french = new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "fr" };
            var translated = new Brand { Id = Guid.NewGuid(), Name = "Hammers" };
            var untranslated = new Brand { Id = Guid.NewGuid(), Name = "Saws" };
            // The second row belongs to another language, so it must be ignored and the brand's
            // own "Saws" kept.
            var rows = new[]
            {
                new TranslationProperty { LanguageId = french.Id, ParentTable = "Brand", ParentId = translated.Id, Name = "Name", TranslatedValue = "Marteaux" },
                new TranslationProperty { LanguageId = Guid.NewGuid(), ParentTable = "Brand", ParentId = untranslated.Id, Name = "Name", TranslatedValue = "Sägen" },
            };
            var repository = new Mock<IRepository<TranslationProperty>>();
            repository.Setup(o => o.GetTableAsNoTracking()).Returns(rows.AsQueryable());
            var unitOfWork = new Mock<IUnitOfWork>();
            unitOfWork.Setup(o => o.GetRepository<TranslationProperty>()).Returns(repository.Object);
            var unitOfWorkFactory = new Mock<IUnitOfWorkFactory>();
            unitOfWorkFactory.Setup(o => o.GetUnitOfWork()).Returns(unitOfWork.Object);
            var definitions = new Mock<IEntityDefinitionProvider>();
            // This setup matches only the name "Brand" with a null second argument. Any other
            // argument gets Moq's default of null.
            definitions.Setup(o => o.GetByName("Brand", null)).Returns(new EntityDefinitionDto("Brand") { Name = "Brand" });
            var cacheManager = new Mock<ICacheManager>();

            // The handlers ask for it under the localization name.
            ILocalizationService service = new EntityTranslationService(definitions.Object, unitOfWorkFactory.Object, cacheManager.Object, new Mock<IDebugModeProvider>().Object);
            var result = service.TranslateProperties(new[] { translated, untranslated }, new[] { "Name" }, french);

            Assert.Equal("Marteaux", result[translated]["Name"]);
            Assert.Equal("Saws", result[untranslated]["Name"]);
            // The cache key joins the prefix, the language code, the parent table, the entity id
            // and the property name with hyphens.
            cacheManager.Verify(o => o.Add($"TranslationProperty-fr-Brand-{translated.Id}-Name", "Marteaux", It.IsAny<TimeSpan?>()));
            // A missing translation is cached as the EmptyCacheItem marker rather than as the
            // fallback value. The cache therefore records that no translation exists, instead of
            // storing the entity's own value.
            cacheManager.Verify(o => o.Add($"TranslationProperty-fr-Brand-{untranslated.Id}-Name", EntityTranslationService.EmptyCacheItem, It.IsAny<TimeSpan?>()));
        }
    }
}
