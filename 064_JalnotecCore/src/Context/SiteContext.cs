/*
 * Exposes the current request's site context and an implementation of it. SiteContext.Current
 * first looks for a context stored in the current HTTP context's Items under SiteContextCacheKey
 * and otherwise asks the site context service, which is resolved through the service locator on
 * each call; SetSiteContext hands a context to that same service. SiteContextDto carries the
 * website, customers, user, language, currency, warehouses, device type, personas and fulfillment
 * method as DTOs. It loads full entities by id through a unit of work for its obsolete properties,
 * and it answers role questions through the authentication service.
 */
namespace Jalnotec.Core.Context
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Context.Services;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Microsoft.Extensions.Hosting;

    public static class SiteContext
    {
        public const string SiteContextCacheKey = "SiteContext_Current";

        /// <summary>
        /// Resolved from DependencyLocator on every access rather than cached, so each Current read
        /// or SetSiteContext call goes through the locator.
        /// </summary>
        private static ISiteContextServiceFactory SiteContextServiceFactory
        {
            get
            {
                return DependencyLocator.Current.GetInstance<ISiteContextServiceFactory>();
            }
        }

        /// <summary>
        /// Recomputed on every read; nothing is cached in this class.
        /// </summary>
        public static ISiteContext Current => GetSiteContext();

        public static void SetSiteContext(ISiteContext siteContext)
        {
            SiteContextServiceFactory.GetSiteContextService().SetSiteContext(siteContext);
        }

        private static ISiteContext GetSiteContext()
        {
            // The null-conditional chain yields null when there is no HTTP context provider or
            // HTTP context, and the as cast yields null when the stored item is not an
            // ISiteContext. In either case the service below supplies the context.
            var siteContext = HttpContextProvider.Current?.HttpContext?.Items?[SiteContextCacheKey] as ISiteContext;
            if (siteContext == null)
            {
                siteContext = SiteContextServiceFactory.GetSiteContextService().GetSiteContext();
            }

            return siteContext;
        }

        public static void AllowForAdmin()
        {
            // Records a true flag under the AllowSiteContextForAdmin key in the per-request cache
            // manager.
            DependencyLocator.Current.GetInstance<IPerRequestCacheManager>().Add("AllowSiteContextForAdmin", true);
        }
    }

    public class SiteContextDto : ISiteContext
    {
        /// <summary>
        /// Both collaborators are resolved when the instance is created, so the obsolete entity
        /// properties use the unit of work that was current at construction.
        /// </summary>
        private readonly IAuthenticationService authenticationService = DependencyLocator.Current.GetInstance<IAuthenticationService>();
        private readonly IUnitOfWork unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();

        public SiteContextDto(ISiteContext siteContext)
        {
            WebsiteDto = siteContext.WebsiteDto;
            BillTo = siteContext.BillTo;
            ShipTo = siteContext.ShipTo;
            Microsite = siteContext.Microsite;
            UserProfileDto = siteContext.UserProfileDto;
            LanguageDto = siteContext.LanguageDto;
            CurrencyDto = siteContext.CurrencyDto;
            WarehouseDto = siteContext.WarehouseDto;
            PickUpWarehouseDto = siteContext.PickUpWarehouseDto;
            DeviceType = siteContext.DeviceType;
            PersonaDto = siteContext.PersonaDto;
        }

        /// <summary>
        /// Builds DTOs from full entities. Every entity argument, including the nullable ones, is
        /// passed to a DTO constructor rather than being stored as null.
        /// </summary>
        public SiteContextDto(
            Website? website,
            Customer? billTo,
            Customer? shipTo,
            string? microsite,
            UserProfile userProfile,
            Language language,
            Currency currency,
            Warehouse warehouse,
            Warehouse pickUpWarehouse,
            DeviceType deviceType,
            Persona? persona,
            UserProfile? rememberedUserProfile,
            string fulfillmentMethod)
        {
            WebsiteDto = new WebsiteDto(website);
            BillTo = billTo;
            ShipTo = shipTo;
            Microsite = microsite;
            UserProfileDto = new UserProfileDto(userProfile, true);
            LanguageDto = new LanguageDto(language);
            CurrencyDto = new CurrencyDto(currency);
            WarehouseDto = new WarehouseDto(warehouse, true);
            PickUpWarehouseDto = new WarehouseDto(pickUpWarehouse, true);
            DeviceType = deviceType;
            PersonaDto = new PersonaDto(persona);
            RememberedUserProfileDto = new UserProfileDto(rememberedUserProfile, true);
            FulfillmentMethod = fulfillmentMethod;
        }

        /// <summary>
        /// Wraps the single persona in a one-element array, or passes null when there is none, and
        /// delegates to the collection constructor.
        /// </summary>
        public SiteContextDto(
            WebsiteDto? websiteDto,
            Customer? billTo,
            Customer? shipTo,
            string? microsite,
            UserProfileDto? userProfileDto,
            LanguageDto languageDto,
            CurrencyDto currencyDto,
            WarehouseDto? warehouseDto,
            WarehouseDto? pickUpWarehouseDto,
            DeviceType deviceType,
            PersonaDto? personaDto,
            UserProfileDto? rememberedUserProfileDto,
            string fulfillmentMethod)
            : this(websiteDto, billTo, shipTo, microsite, userProfileDto, languageDto, currencyDto, warehouseDto, pickUpWarehouseDto, deviceType, personaDto is null ? null : new[] { personaDto }, rememberedUserProfileDto, fulfillmentMethod)
        {
        }

        public SiteContextDto(
            WebsiteDto? websiteDto,
            Customer? billTo,
            Customer? shipTo,
            string? microsite,
            UserProfileDto? userProfileDto,
            LanguageDto languageDto,
            CurrencyDto currencyDto,
            WarehouseDto? warehouseDto,
            WarehouseDto? pickUpWarehouseDto,
            DeviceType deviceType,
            ICollection<PersonaDto>? personaDtos,
            UserProfileDto? rememberedUserProfileDto,
            string? fulfillmentMethod)
        {
            WebsiteDto = websiteDto;
            BillTo = billTo;
            ShipTo = shipTo;
            Microsite = microsite;
            UserProfileDto = userProfileDto;
            LanguageDto = languageDto;
            CurrencyDto = currencyDto;
            WarehouseDto = warehouseDto;
            PickUpWarehouseDto = pickUpWarehouseDto;
            DeviceType = deviceType;
            // The first persona becomes the primary PersonaDto. For example, personas [a, b] give
            // PersonaDto a, while a null collection leaves both PersonaDto and PersonaDtos null,
            // replacing the empty-list initializer.
            PersonaDto = personaDtos?.FirstOrDefault();
            PersonaDtos = personaDtos;
            RememberedUserProfileDto = rememberedUserProfileDto;
            FulfillmentMethod = fulfillmentMethod;
        }

        /// <summary>
        /// Each read of this and the other obsolete entity properties queries the repository by the
        /// DTO's Id, and returns null when the DTO is null.
        /// </summary>
        [Obsolete("Use ISiteContext.WebsiteDto")]
        public Website? Website =>
            WebsiteDto is not null ? unitOfWork.GetRepository<Website>().Get(WebsiteDto.Id) : null;

        public WebsiteDto? WebsiteDto { get; set; }

        public Customer? BillTo { get; set; }

        public Customer? ShipTo { get; set; }

        public string? Microsite { get; set; }

        [Obsolete("Use ISiteContext.UserProfileDto")]
        public UserProfile? UserProfile =>
            UserProfileDto is not null ? unitOfWork.GetRepository<UserProfile>().Get(UserProfileDto.Id) : null;

        public UserProfileDto UserProfileDto { get; set; }

        [Obsolete("Use ISiteContext.LanguageDto")]
        public Language Language =>
            LanguageDto is not null ? unitOfWork.GetRepository<Language>().Get(LanguageDto.Id) : null;

        public LanguageDto LanguageDto { get; set; }

        [Obsolete("Use ISiteContext.CurrencyDto")]
        public Currency Currency =>
            CurrencyDto is not null ? unitOfWork.GetRepository<Currency>().Get(CurrencyDto.Id) : null;

        public CurrencyDto CurrencyDto { get; set; }

        [Obsolete("Use ISiteContext.WarehouseDto")]
        public Warehouse? Warehouse =>
            WarehouseDto is not null ? unitOfWork.GetRepository<Warehouse>().Get(WarehouseDto.Id) : null;

        public WarehouseDto? WarehouseDto { get; set; }

        public WarehouseDto? PickUpWarehouseDto { get; set; }

        public DeviceType DeviceType { get; set; }

        [Obsolete("Use ISiteContext.PersonaDto")]
        public Persona? Persona =>
            PersonaDto is not null ? unitOfWork.GetRepository<Persona>().Get(PersonaDto.Id) : null;

        public PersonaDto? PersonaDto { get; set; }

        /// <summary>
        /// Starts as an empty list, but the collection constructor overwrites it, possibly with
        /// null.
        /// </summary>
        public ICollection<PersonaDto> PersonaDtos { get; set; } = new List<PersonaDto>();

        public bool IsUserInRole(string roleName)
        {
            // Storefront role checks must not ask for BRARETIA_ or CMS_ roles; the prefix match ignores
            // case.
            if (roleName.StartsWithIgnoreCase("BRARETIA_") ||
                roleName.StartsWithIgnoreCase("CMS_"))
            {
                // A reserved-prefix request throws only in the Development environment; elsewhere
                // the exception is logged and the role check continues as normal.
                var exception = new ArgumentException("It is not possible for a storefront user to be assigned an BRARETIA_ or CMS_ role.");
                if (DependencyLocator.Current.GetInstance<IHostEnvironment>().IsDevelopment())
                {
                    throw exception;
                }
                else
                {
                    LogHelper.For(this).Error(exception);
                }
            }

            // With no signed-in profile but a remembered one, the role is checked for the
            // remembered user name without requiring authentication.
            if (UserProfileDto is null && RememberedUserProfileDto is not null)
            {
                return authenticationService.IsUserInRole(RememberedUserProfileDto.UserName!, roleName);
            }

            // Otherwise all three conditions must hold, evaluated left to right, so the role
            // lookup runs only for an authenticated request that has a profile. With neither
            // profile set, the result is false.
            return authenticationService.IsAuthenticated() && UserProfileDto is not null && authenticationService.IsUserInRole(UserProfileDto.UserName!, roleName);
        }

        /// <summary>
        /// Loads the remembered user's entity by id, or returns null when no remembered profile is
        /// set.
        /// </summary>
        [Obsolete("Use ISiteContext.RememberedUserProfileDto")]
        public UserProfile? RememberedUserProfile =>
            RememberedUserProfileDto is not null ? unitOfWork.GetRepository<UserProfile>().Get(RememberedUserProfileDto.Id) : null;

        public UserProfileDto? RememberedUserProfileDto { get; set; }

        public string FulfillmentMethod { get; set; }
    }
}
