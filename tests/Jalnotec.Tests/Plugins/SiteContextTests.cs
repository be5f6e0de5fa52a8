/*
 * Builds a NonHttpSiteContextService over a mocked per-request cache and a unit of work whose
 * repositories return the cached websites, languages, currencies, personas and one ship-to. The
 * service is reached through SiteContextServiceFactory inside a PluginLocator run that registers
 * the unit of work factory and an authentication service. The first test expects the starting
 * context to pick one website out of four with the default language and currency, then to reflect
 * each value set on it. The second expects an empty website list to throw.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Plugins.Context;
    using Moq;
    using Xunit;

    /// <summary>
    /// Outside a web request the site context factory hands out the non-HTTP service, whose context
    /// starts on the first active website with the defaults and follows what is set on it.
    /// </summary>
    public class SiteContextTests
    {
        /// <summary>
        /// Backing store for the cache mock, kept across all calls inside one Run.
        /// </summary>
        private readonly Dictionary<string, object> requestCache = new Dictionary<string, object>();

        /// <summary>
        /// Returned by the website repository mock, so websites a test adds before Run are the ones
        /// the service sees.
        /// </summary>
        private readonly List<WebsiteDto> websites = new List<WebsiteDto>();

        private readonly LanguageDto english = new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" };

        private readonly LanguageDto french = new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "fr-ca" };

        private readonly CurrencyDto usd = new CurrencyDto { Id = Guid.NewGuid(), CurrencyCode = "USD" };

        private readonly CurrencyDto cad = new CurrencyDto { Id = Guid.NewGuid(), CurrencyCode = "CAD" };

        private readonly PersonaDto buyer = new PersonaDto { Id = Guid.NewGuid(), Name = "Buyer" };

        private readonly Customer shipTo = new Customer { Id = Guid.NewGuid(), CustomerSequence = "0001" };

        /// <summary>
        /// Builds the whole graph on every call and returns whatever the action returns from inside
        /// the locator run.
        /// </summary>
        private T Run<T>(Func<ISiteContextService, T> action)
        {
            var cache = new Mock<IPerRequestCacheManager>();
            cache.Setup(o => o.Contains(It.IsAny<string>())).Returns((string key) => this.requestCache.ContainsKey(key));
            cache.Setup(o => o.Add(It.IsAny<string>(), It.IsAny<object>())).Callback((string key, object value) => this.requestCache[key] = value);
            // A missing key yields null here rather than an exception, so the first GetSiteContext
            // sees an empty cache.
            cache.Setup(o => o.Get<ISiteContext>(It.IsAny<string>())).Returns((string key) => this.requestCache.TryGetValue(key, out var value) ? (ISiteContext)value : null);
            var unitOfWork = new Mock<IUnitOfWork>();
            unitOfWork.Setup(o => o.GetTypedRepository<IWebsiteRepository>()).Returns(Mock.Of<IWebsiteRepository>(o => o.GetCachedWebsites() == this.websites));
            unitOfWork.Setup(o => o.GetTypedRepository<ILanguageRepository>()).Returns(Mock.Of<ILanguageRepository>(o => o.GetCachedDefault() == this.english && o.GetCachedLanguages() == new[] { this.english, this.french }));
            unitOfWork.Setup(o => o.GetTypedRepository<ICurrencyRepository>()).Returns(Mock.Of<ICurrencyRepository>(o => o.GetCachedDefault() == this.usd && o.GetCachedCurrencies() == new[] { this.usd, this.cad }));
            unitOfWork.Setup(o => o.GetTypedRepository<IPersonaRepository>()).Returns(Mock.Of<IPersonaRepository>(o => o.GetCachedPersonas() == new[] { this.buyer }));
            // Only shipTo's id resolves to a customer; any other id gets null from the loose mock.
            unitOfWork.Setup(o => o.GetRepository<Customer>()).Returns(Mock.Of<IRepository<Customer>>(o => o.Get(this.shipTo.Id) == this.shipTo));
            var unitOfWorkFactory = Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork.Object);

            var locator = new PluginLocator().Add(unitOfWorkFactory).Add(Mock.Of<IAuthenticationService>());
            ISiteContextService nonHttp = new NonHttpSiteContextService(cache.Object, unitOfWorkFactory);
            // Only the name "NonHttpSiteContextService" is answered, so the factory must ask for
            // that service to hand out nonHttp.
            var services = Mock.Of<IDependencyLocator>(o => o.GetInstance<ISiteContextService>("NonHttpSiteContextService") == nonHttp);
            // The factory is created and used inside locator.Run, where the unit of work factory
            // and authentication service are registered.
            return locator.Run(() => action(new SiteContextServiceFactory(services).GetSiteContextService()));
        }

        [Fact]
        public void Context_StartsOnTheFirstActiveWebsite_WithTheDefaults_AndFollowsWhatIsSet()
        {
            // "inactive" is the oldest but inactive, "micro" has a micro site identifier, and
            // "later" is the newest, which leaves "main" as the expected start.
            this.websites.Add(new WebsiteDto { Id = Guid.NewGuid(), Name = "inactive", IsActive = false, MicroSiteIdentifiers = string.Empty, CreatedOn = DateTimeOffset.Now.AddDays(-3) });
            this.websites.Add(new WebsiteDto { Id = Guid.NewGuid(), Name = "micro", IsActive = true, MicroSiteIdentifiers = "m", CreatedOn = DateTimeOffset.Now.AddDays(-2) });
            this.websites.Add(new WebsiteDto { Id = Guid.NewGuid(), Name = "later", IsActive = true, MicroSiteIdentifiers = string.Empty, CreatedOn = DateTimeOffset.Now });
            this.websites.Add(new WebsiteDto { Id = Guid.NewGuid(), Name = "main", IsActive = true, MicroSiteIdentifiers = string.Empty, CreatedOn = DateTimeOffset.Now.AddDays(-1) });

            var context = this.Run(
                service =>
                {
                    var start = service.GetSiteContext();
                    Assert.Equal("main", start.WebsiteDto.Name);
                    // With nothing set yet, the repositories' defaults apply: english and usd.
                    Assert.Same(this.english, start.LanguageDto);
                    Assert.Same(this.usd, start.CurrencyDto);

                    service.SetLanguage(this.french.Id);
                    service.SetCurrency(this.cad.Id);
                    // The ship-to is found through the customer repository by this id.
                    service.SetShipTo(this.shipTo.Id);
                    service.SetPersona(this.buyer.Id);
                    return service.GetSiteContext();
                });

            // The context is read after Run returns, so its values still hold outside the locator
            // run.
            Assert.Equal("main", context.WebsiteDto.Name);
            Assert.Same(this.french, context.LanguageDto);
            Assert.Same(this.cad, context.CurrencyDto);
            Assert.Same(this.shipTo, context.ShipTo);
            Assert.Same(this.buyer, context.PersonaDto);
        }

        [Fact]
        public void Context_WithoutAWebsite_Fails()
        {
            // The website list is empty here, so the first GetSiteContext throws before any
            // context is built.
            var exception = Assert.Throws<InvalidOperationException>(() => this.Run(service => service.GetSiteContext()));
            Assert.Equal(NonHttpSiteContextService.NoWebsitesFound, exception.Message);
        }
    }
}
