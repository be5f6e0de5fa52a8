/*
 * Supplies the site context when no HTTP request is present, keeping one context object per
 * request in the per-request cache under the key "SiteContext_Current". The first read builds a
 * default context from the earliest-created active website and the cached default language,
 * currency and persona, with Desktop as the device type. Each setter copies the current context,
 * replaces one member it looks up through the unit of work taken at construction, and writes the
 * copy to both the SiteContext property and the cache. Later reads in the same request therefore
 * see the change. SiteContextServiceFactory selects this class by its dependency name when the
 * current HTTP context has no request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;


namespace Jalnotec.Plugins.Context
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Context.Services.Parameters;

    /// <summary>
    /// SiteContextServiceFactory passes this exact string to the dependency locator when there is
    /// no request, so renaming one without the other breaks that lookup.
    /// </summary>
    [DependencyName("NonHttpSiteContextService")]
    public class NonHttpSiteContextService : ISiteContextService, IDependency
    {
        #region Constants

        /// <summary>
        /// GetNonHttpSiteContext throws with this message. It also throws it when websites exist
        /// but none is active with an empty MicroSiteIdentifiers value.
        /// </summary>
        public const string NoWebsitesFound = "There are currently no Websites defined in the database.";

        #endregion

        #region Constructors

        public NonHttpSiteContextService(IPerRequestCacheManager perRequestCacheManager, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.PerRequestCacheManager = perRequestCacheManager;
            // One unit of work is obtained here and reused by every repository lookup this
            // instance makes, so all setters read through the same unit of work.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        #endregion


        public ISiteContext GetSiteContext()
        {
            // Returns the context cached for the current request, giving the cache manager
            // GetNonHttpSiteContext as the builder to use when the key is absent.
            return this.PerRequestCacheManager.Get("SiteContext_Current", this.GetNonHttpSiteContext);
        }

        public void SetSiteContext(ISiteContext siteContext)
        {

            if (siteContext == null)
            {
                throw new ArgumentNullException(nameof(siteContext));
            }

            // Both the property and the cache entry are updated, because GetSiteContext reads only
            // the cache.
            this.SiteContext = siteContext;
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        /// <summary>
        /// Holds the last context this instance built or stored. Callers reading through
        /// GetSiteContext get the cached entry instead.
        /// </summary>
        public ISiteContext SiteContext { get; set; }

        public void SetBillTo(Guid? billToId)
        {
            // Every setter below follows this pattern: copy the current context, override one
            // member, then store the copy in the property and the cache. A null id clears the
            // member rather than keeping the previous value.
            this.SiteContext = new SiteContextDto(this.GetSiteContext()) { BillTo = !billToId.HasValue ? null : this.UnitOfWork.GetRepository<Customer>().Get(billToId.Value) };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        public void SetShipTo(Guid? shipToId)
        {
            this.SiteContext = new SiteContextDto(this.GetSiteContext()) { ShipTo = !shipToId.HasValue ? null : this.UnitOfWork.GetRepository<Customer>().Get(shipToId.Value) };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        public void SetLanguage(Guid? languageId = null)
        {
            // An id missing from the cached languages makes FirstOrDefault return null, so an
            // unknown id clears the language just as a null id does.
            this.SiteContext = new SiteContextDto(this.GetSiteContext()) { LanguageDto = !languageId.HasValue ? null : this.UnitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages().FirstOrDefault(o => o.Id == languageId.Value) };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        public void SetCurrency(Guid? currencyId = null)
        {
            // Uses the same lookup rule as SetLanguage, applied to the cached currencies, so an
            // unknown id also leaves CurrencyDto null.
            this.SiteContext = new SiteContextDto(this.GetSiteContext()) { CurrencyDto = !currencyId.HasValue ? null : this.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedCurrencies().FirstOrDefault(o => o.Id == currencyId.Value) };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        public void SetDeviceType(DeviceType deviceType)
        {
            this.SiteContext = new SiteContextDto(this.GetSiteContext()) { DeviceType = deviceType };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        public void SetPersona(Guid? personaId, bool runRulesEngine = false)
        {
            this.SiteContext = new SiteContextDto(this.GetSiteContext()) { PersonaDto = !personaId.HasValue ? null : this.UnitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedPersonas().FirstOrDefault(o => o.Id == personaId.Value) };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }
        public void SetPersonas(List<Guid> personaIds, bool runRulesEngine = false)
        {
            // A null list clears PersonaDtos. Otherwise ids not found among the cached personas
            // are dropped, so an empty list, or one holding only unknown ids, gives an empty list
            // rather than null.
            this.SiteContext = new SiteContextDto(this.GetSiteContext()) { PersonaDtos = personaIds == null ? null : this.UnitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedPersonas().Where(o => personaIds.Contains(o.Id)).ToList() };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        public void ForcePersona(Guid personaId)
        {
            // Unlike SetPersona, the id is required here, but an id not found among the cached
            // personas still leaves PersonaDto null.
            this.SiteContext = new SiteContextDto(this.GetSiteContext()) { PersonaDto = this.UnitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedPersonas().FirstOrDefault(o => o.Id == personaId) };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        public void SetRememberedUserProfile(SetRememberedUserProfileParameter parameter)
        {
            // A null or empty user name clears the remembered profile. Otherwise the profile found
            // by user name is wrapped in a new UserProfileDto.
            this.SiteContext = new SiteContextDto(this.GetSiteContext())
            {
                RememberedUserProfileDto = string.IsNullOrEmpty(parameter.RememberedUserProfileName) ? null : new UserProfileDto(this.UnitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(parameter.RememberedUserProfileName), true)
            };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        public void SetPickUpWarehouse(Guid? warehouseId)
        {
            // The warehouse is loaded through the generic repository and wrapped in a
            // WarehouseDto. A null id clears the pick-up warehouse.
            this.SiteContext = new SiteContextDto(this.GetSiteContext()) { PickUpWarehouseDto = !warehouseId.HasValue ? null : new WarehouseDto(this.UnitOfWork.GetRepository<Warehouse>().Get(warehouseId.Value), true) };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        public void SetFulfillmentMethod(string fulfillmentMethod)
        {
            // The string is stored exactly as given, null included, with no lookup.
            this.SiteContext = new SiteContextDto(this.GetSiteContext()) { FulfillmentMethod = fulfillmentMethod };
            this.PerRequestCacheManager.Add("SiteContext_Current", this.SiteContext);
        }

        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        protected readonly IUnitOfWork UnitOfWork;

        protected virtual ISiteContext GetNonHttpSiteContext()
        {
            // Sorting by CreatedOn before FirstOrDefault means the earliest-created website wins
            // when several are active and have an empty MicroSiteIdentifiers value.
            WebsiteDto websiteDto = UnitOfWork.GetTypedRepository<IWebsiteRepository>().GetCachedWebsites().OrderBy(o => o.CreatedOn).FirstOrDefault(o => o.IsActive && o.MicroSiteIdentifiers == string.Empty);

            if (websiteDto == null)
            {
                throw new InvalidOperationException(NoWebsitesFound);
            }

            // The positional arguments fill in the cached default language, currency and persona
            // and a Desktop device type; the remaining slots get null or an empty string.
            // Assigning the property here also updates SiteContext on the first read.
            this.SiteContext = new SiteContextDto(websiteDto, null, null, string.Empty, null, this.UnitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedDefault(), this.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedDefault(), null, null, Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType.Desktop, this.UnitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedDefault(), null, string.Empty);

            return this.SiteContext;
        }
    }
}
