/*
 * Builds and caches the site context for one HTTP request: the website, the signed-in or
 * remembered user profile, the bill-to and ship-to customers, language, currency, warehouses,
 * device type, personas and fulfillment method. GetSiteContext checks that the HTTP context and
 * its request exist, then asks the per-request cache for the SiteContext_Current entry, with
 * GetHttpSiteContext as the factory. GetHttpSiteContext reads cookies, query-string values and
 * identity claims and resolves each part through lazily resolved services, and it may add or
 * remove cookies while it does so. Each Set or Force method passes its change to a service or
 * writes a cookie, then removes the cached entry so the next GetSiteContext call rebuilds the
 * context. Callers cannot inject a context: SetSiteContext accepts only null.
 */
namespace Jalnotec.Plugins.Context
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Web;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Context.Services;
    using Jalnotec.Core.Context.Services.Parameters;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Security;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using ISiteContextService = Jalnotec.Core.Context.ISiteContextService;

    [DependencyName("HttpSiteContextService")]
    public class HttpSiteContextService : ISiteContextService, IDependency
    {
        /// <summary>
        /// Message thrown by GetSiteContext when the HTTP context or its Request is null.
        /// </summary>
        public const string HttpContextNotAvailable = "The Http Context is not available.";
        /// <summary>
        /// Same text as the literal per-request cache key that GetHttpSiteContext uses to mark
        /// persona resolution as in progress.
        /// </summary>
        public const string PersonaServiceAlreadyRunningKey = "PersonaServiceAlreadyRunning";
        /// <summary>
        /// Message thrown by SetSiteContext for any non-null argument.
        /// </summary>
        public const string UnableToSetContext = "For an Http Request, the Site Context can only come from the Http Context, you can pass in null to reset the cache";

        /// <summary>
        /// Most dependencies are held as Lazy, so a service is only resolved when a method first
        /// reads its Value.
        /// </summary>
        protected readonly Lazy<IBillToService> BillToService;
        protected readonly Lazy<IContentModeProvider> ContentModeProvider;
        protected readonly Lazy<ICookieManager> CookieManager;
        protected readonly Lazy<ICurrencyService> CurrencyService;
        protected readonly Lazy<IDeviceTypeService> DeviceTypeService;
        /// <summary>
        /// Read only through GetHttpContext; GetSiteContext requires it and its Request to be
        /// non-null before anything else uses them.
        /// </summary>
        protected readonly HttpContextBase HttpContext;
        protected readonly Lazy<ILanguageService> LanguageService;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly Lazy<IPersonaService> PersonaService;
        protected readonly Lazy<IShipToService> ShipToService;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly Lazy<IUserProfileService> UserProfileService;
        protected readonly Lazy<IWarehouseProvider> WarehouseProvider;
        protected readonly Lazy<IWebsiteService> WebsiteService;
        protected readonly Lazy<ShippingGeneralSettings> ShippingGeneralSettings;

        public HttpSiteContextService(
            HttpContextBase httpContext,
            IPerRequestCacheManager perRequestCacheManager,
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<ICookieManager> cookieManager,
            Lazy<IContentModeProvider> contentModeProvider,
            Lazy<IWebsiteService> websiteService,
            Lazy<IUserProfileService> userProfileService,
            Lazy<ILanguageService> languageService,
            Lazy<ICurrencyService> currencyService,
            Lazy<IBillToService> billToService,
            Lazy<IShipToService> shipToService,
            Lazy<IWarehouseProvider> warehouseProvider,
            Lazy<IDeviceTypeService> deviceTypeService,
            Lazy<IPersonaService> personaService,
            Lazy<ShippingGeneralSettings> shippingGeneralSettings)
        {
            this.HttpContext = httpContext;
            this.PerRequestCacheManager = perRequestCacheManager;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.CookieManager = cookieManager;
            this.ContentModeProvider = contentModeProvider;
            this.WebsiteService = websiteService;
            this.UserProfileService = userProfileService;
            this.LanguageService = languageService;
            this.CurrencyService = currencyService;
            this.BillToService = billToService;
            this.ShipToService = shipToService;
            this.WarehouseProvider = warehouseProvider;
            this.DeviceTypeService = deviceTypeService;
            this.PersonaService = personaService;
            this.ShippingGeneralSettings = shippingGeneralSettings;
        }

        public ISiteContext GetSiteContext()
        {
            // The guard runs before the cache lookup, so without a request the call throws even if
            // a context is already cached under the key.
            if (this.GetHttpContext()?.Request == null)
            {
                throw new InvalidOperationException(HttpContextNotAvailable);
            }

            // GetHttpSiteContext is the factory for the SiteContext_Current entry, and every
            // mutator below removes that same key, so the following call builds a fresh context
            // from the updated cookies and services.
            return this.PerRequestCacheManager.Get<ISiteContext>("SiteContext_Current", this.GetHttpSiteContext);
        }

        public void SetSiteContext(ISiteContext siteContext)
        {
            // A non-null context always throws; null only clears the cached entry so the next
            // GetSiteContext call rebuilds it from the request.
            if (siteContext != null)
            {
                throw new InvalidOperationException(UnableToSetContext);
            }
            else
            {
                this.PerRequestCacheManager.Remove("SiteContext_Current");
            }
        }

        public void SetBillTo(Guid? billToId)
        {
            // Each call gets its unit of work from the factory. The cache entry is removed only
            // after the service call, so if SetBillTo throws, the old context stays cached.
            this.BillToService.Value.SetBillTo(
                new SetBillToParameter(this.UnitOfWorkFactory.GetUnitOfWork(), billToId));
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        public void SetShipTo(Guid? shipToId)
        {
            this.ShipToService.Value.SetShipTo(
                new SetShipToParameter(this.UnitOfWorkFactory.GetUnitOfWork(), shipToId));
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        public void SetLanguage(Guid? languageId)
        {
            // IsReviewer is passed along so the language service learns of Review and Draft
            // content modes; the currency setter below does the same.
            this.LanguageService.Value.SetLanguage(new SetLanguageParameter(
                this.UnitOfWorkFactory.GetUnitOfWork(), languageId, this.IsReviewer()));
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        public void SetCurrency(Guid? currencyId)
        {
            this.CurrencyService.Value.SetCurrency(new SetCurrencyParameter(
                this.UnitOfWorkFactory.GetUnitOfWork(), currencyId, this.IsReviewer()));
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        public void SetDeviceType(DeviceType deviceType)
        {
            this.DeviceTypeService.Value.SetDeviceType(deviceType);
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        public void SetPersona(Guid? personaId, bool runRulesEngine = false)
        {
            var parameter = new SetPersonaParameter(this.UnitOfWorkFactory.GetUnitOfWork(), personaId, runRulesEngine);
            // Only when the rules engine is requested is the current context built or fetched
            // here, before the persona change. The service then receives the website, profile,
            // bill-to, ship-to and client IP as they stood, and this call throws when there is no
            // HTTP request.
            if (runRulesEngine)
            {
                var siteContext = this.GetSiteContext();
                parameter.Website = siteContext.WebsiteDto;
                parameter.UserProfile = siteContext.UserProfileDto;
                parameter.BillTo = siteContext.BillTo;
                parameter.ShipTo = siteContext.ShipTo;
                // The client address is read with the X-Forwarded-For header name and the flag
                // true passed to ClientIp.
                parameter.ClientIp = this.GetHttpContext().Request.ClientIp("X-Forwarded-For", true);
            }

            this.PersonaService.Value.SetPersona(parameter);
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        public void ForcePersona(Guid personaId)
        {
            // Force is set and runRulesEngine is false, so unlike SetPersona with the rules
            // engine, no site context is built before the persona is applied.
            var parameter = new SetPersonaParameter(this.UnitOfWorkFactory.GetUnitOfWork(), personaId, false) { Force = true };

            this.PersonaService.Value.SetPersona(parameter);
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        public void SetPersonas(List<Guid> personaIds, bool runRulesEngine = false)
        {
            // The single persona id is null and the list goes in PersonaIds; the rest mirrors
            // SetPersona.
            var parameter = new SetPersonaParameter(this.UnitOfWorkFactory.GetUnitOfWork(), null, runRulesEngine);
            parameter.PersonaIds = personaIds;
            if (runRulesEngine)
            {
                var siteContext = this.GetSiteContext();
                parameter.Website = siteContext.WebsiteDto;
                parameter.UserProfile = siteContext.UserProfileDto;
                parameter.BillTo = siteContext.BillTo;
                parameter.ShipTo = siteContext.ShipTo;
                parameter.ClientIp = this.GetHttpContext().Request.ClientIp("X-Forwarded-For", true);
            }

            this.PersonaService.Value.SetPersona(parameter);
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        public void SetPickUpWarehouse(Guid? warehouseId)
        {
            // A null warehouseId gives a null cookie value through the null-conditional ToString,
            // and a null DateTimeOffset is passed as the expiry argument.
            this.CookieManager.Value.Add("CurrentPickUpWarehouseId", warehouseId?.ToString(), new DateTimeOffset?());
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        public void SetFulfillmentMethod(string fulfillmentMethod)
        {
            // The string is stored as given; GetFulfillmentMethod reads it back only when
            // warehouse pickup is enabled and the value is not blank.
            this.CookieManager.Value.Add("CurrentFulfillmentMethod", fulfillmentMethod, new DateTimeOffset?());
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        protected virtual ISiteContext GetHttpSiteContext()
        {
            // Throws on admin paths unless the per-request AllowSiteContextForAdmin flag is set,
            // so the factory fails before touching any service.
            this.CheckIfSiteContextIsAllowed();
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            var httpContext = this.GetHttpContext();
            var websiteResult = this.WebsiteService.Value.GetWebsite(new GetWebsiteParameter(unitOfWork, httpContext));
            // Null when there is no user or identity; in that case neither the admin profile nor
            // the storefront profile is looked up.
            var identityName = httpContext.User?.Identity?.Name;

            var identityNameIdentifier = this.GetIdentityNameIdentifier();

            // The device type service is given three candidates: the SetContextDeviceType query
            // value, the cookie of the same name and the user agent. Choosing among them is left
            // to that service.
            var deviceType = this.DeviceTypeService.Value.GetDeviceType(new GetDeviceTypeParameter(httpContext.GetQueryStringValue("SetContextDeviceType"), this.CookieManager.Value.Get("SetContextDeviceType"), httpContext.GetUserAgent()));
            AdminUserProfile adminUserProfile = null;
            // The admin profile is loaded only for a name the helper marks as admin that also
            // carries a GUID name identifier. It later relaxes cookie cleanup in GetBillTo,
            // GetShipTo and VerifySignature, and it is passed to the persona service.
            if(identityName != null && identityNameIdentifier != null && AdminUserNameHelper.IsAdminUser(identityName))
            {
                adminUserProfile = this.UserProfileService.Value.GetAdminUserProfile(
                    new GetUserProfileParameter(
                        unitOfWork,
                        (IWebsite)websiteResult.WebsiteDto,
                        identityNameIdentifier));
            }

            GetUserProfileParameter userProfileParameter;
            // The profile lookup is keyed by the GUID identifier when there is one, otherwise by
            // the identity name; IsSiteContext is set in both cases.
            if (identityNameIdentifier != null)
            {
                userProfileParameter = new GetUserProfileParameter(
                        unitOfWork,
                        (IWebsite)websiteResult.WebsiteDto,
                        identityNameIdentifier)
                    { IsSiteContext = true };
            }
            else
            {
                userProfileParameter = new GetUserProfileParameter(
                        unitOfWork,
                        (IWebsite)websiteResult.WebsiteDto,
                        identityName)
                    { IsSiteContext = true };
            }

            // Admin names never get a storefront profile here, so for them userProfile is null and
            // the remembered profile is tried next.
            var userProfile = identityName != null && !AdminUserNameHelper.IsAdminUser(identityName)
                ? this.UserProfileService.Value.GetUserProfile(userProfileParameter)
                : null;

            UserProfile rememberedUserProfile = null;
            if(userProfile == null)
            {
                rememberedUserProfile = this.UserProfileService.Value.GetRememberedUserProfile();
            }
            // finalUserProfile drives bill-to, ship-to, language, currency, pickup warehouse,
            // personas and fulfillment. isRememberedUser is true only when no signed-in profile
            // was found and a remembered one was.
            var finalUserProfile = userProfile ?? rememberedUserProfile;

            bool isRememberedUser = rememberedUserProfile != null;
            var cookieFormat = this.CookieManager.Value.Get("CurrentBillToId");
            var cookieBillToId = cookieFormat == null ? (Guid?)null : cookieFormat.ToGuidOrNull();
            var shipToCookieBillToId = this.CookieManager.Value.Get("CurrentShipToId");
            var cookieShipToId = shipToCookieBillToId == null ? (Guid?)null : shipToCookieBillToId.ToGuidOrNull();
            // Only the cookie ids are checked against the signature cookie; the query-string ids
            // go to the bill-to and ship-to services alongside the verification result.
            var queryCookieBillToId = httpContext.GetQueryStringValue("CurrentBillToId") != null ? httpContext.GetQueryStringValue("CurrentBillToId").ToGuidOrNull() : null;
            var queryCookieShipToId = httpContext.GetQueryStringValue("CurrentShipToId") != null ? httpContext.GetQueryStringValue("CurrentShipToId").ToGuidOrNull() : null;

            var verified = this.VerifySignature(cookieBillToId, cookieShipToId, adminUserProfile);

            var billTo = this.GetBillTo(websiteResult.WebsiteDto, finalUserProfile, isRememberedUser, cookieBillToId, verified, queryCookieBillToId, adminUserProfile);
            var shipTo = this.GetShipTo(websiteResult.WebsiteDto, finalUserProfile, billTo, isRememberedUser, cookieShipToId, verified, queryCookieShipToId, adminUserProfile);
            // A remembered user whose ship-to did not resolve loses the bill-to, ship-to and
            // remembered-user cookies, and the context is built with no bill-to and no remembered
            // profile. finalUserProfile is not reset, so language, currency, pickup warehouse,
            // personas and fulfillment below still see the remembered profile.
            if (isRememberedUser && shipTo == null)
            {
                this.CookieManager.Value.Remove("CurrentShipToId");
                this.CookieManager.Value.Remove("CurrentBillToId");
                this.CookieManager.Value.Remove("SetRememberedUserId");
                billTo = null;
                rememberedUserProfile = null;
            }

            var languageCookie = this.CookieManager.Value.Get("CurrentLanguageId");
            // The language and currency cookies are converted with ToGuid rather than
            // ToGuidOrNull. The SetContext query codes and the request language from GetLanguage
            // are passed alongside for the services to choose from.
            var languageId = languageCookie == null ? (Guid?)null : languageCookie.ToGuid();
            var language = this.LanguageService.Value.GetLanguage(new GetLanguageParameter(unitOfWork, websiteResult.WebsiteDto, httpContext.GetQueryStringValue("SetContextLanguageCode"), languageId, finalUserProfile, httpContext.GetLanguage(), this.IsReviewer()));
            var currencyCookie = this.CookieManager.Value.Get("CurrentCurrencyId");
            var currencyId = currencyCookie == null ? (Guid?)null : currencyCookie.ToGuid();
            var currency = this.CurrencyService.Value.GetCurrency(new GetCurrencyParameter(unitOfWork, websiteResult.WebsiteDto, httpContext.GetQueryStringValue("SetContextCurrencyCode"), currencyId, finalUserProfile, billTo, shipTo, this.IsReviewer()));
            var warehouse = this.WarehouseProvider.Value.GetDefaultWarehouse(new GetDefaultWarehouseParameter(unitOfWork, billTo, shipTo));
            var pickUpWarehouseId = this.CookieManager.Value.Get("CurrentPickUpWarehouseId") != null ? this.CookieManager.Value
                .Get("CurrentPickUpWarehouseId").ToGuidOrNull() : null;
            var pickupWarehouse = this.WarehouseProvider.Value.GetPickUpWarehouse(new GetPickUpWarehouseParameter(unitOfWork, websiteResult.WebsiteDto, finalUserProfile, shipTo, pickUpWarehouseId));
            ICollection<PersonaDto> personas = null;
            // Reentrancy guard: the flag is added before GetPersonas and removed after it, so any
            // nested build of the context in the same request while GetPersonas runs skips this
            // block and gets null personas. If GetPersonas throws, the removal is not reached and
            // the flag stays for the rest of the request.
            if (!this.PerRequestCacheManager.Contains("PersonaServiceAlreadyRunning"))
            {
                this.PerRequestCacheManager.Add("PersonaServiceAlreadyRunning", true);

                var personaIdsCookie = this.CookieManager.Value.Get("SetContextPersonaIds");
                // The SetContextPersonaIds cookie is split on commas, and entries for which
                // ToGuidOrNull yields null are dropped; with two entries where only the second
                // converts, the array holds one id.
                personas = this.PersonaService.Value.GetPersonas(new GetPersonaParameter(unitOfWork, (IWebsite)websiteResult.WebsiteDto, (IUserProfile)finalUserProfile, billTo, shipTo, httpContext.GetQueryStringValue("SetContextPersona"), personaIdsCookie != null ? personaIdsCookie.Split(',').Select(o => o.ToGuidOrNull()).Where(o => o.HasValue).Select(o => o.Value).ToArray() : null, httpContext.Request.ClientIp("X-Forwarded-For", true), httpContext.Request.Path, adminUserProfile));
                this.PerRequestCacheManager.Remove("PersonaServiceAlreadyRunning");
            }

            var fulfillmentMethod = this.GetFulfillmentMethod(finalUserProfile);

            // The signed-in and remembered profiles are wrapped separately, each only when
            // non-null. The remembered profile is only loaded when no signed-in profile exists, so
            // at most one of them is set.
            return new SiteContextDto(websiteResult.WebsiteDto, billTo, shipTo, websiteResult.Microsite, userProfile != null ? new UserProfileDto(userProfile, true) : null, language, currency, warehouse, pickupWarehouse, deviceType, personas, rememberedUserProfile != null ? new UserProfileDto(rememberedUserProfile, true) : null, fulfillmentMethod);
        }

        protected virtual bool VerifySignature(Guid? billToId, Guid? shipToId, AdminUserProfile adminUserProfile)
        {
            // Both ids must be present; a lone bill-to or ship-to cookie is never verified, and no
            // signature is written for it.
            if (billToId == null || shipToId == null)
            {
                return false;
            }

            var verified = false;
            // Guid.ToString defaults to the hyphenated 36-character form, so the signed text is 72
            // characters with no separator between the two ids.
            var billToIdShipToId = $"{billToId.Value}{shipToId.Value}";
            var signature = this.CookieManager.Value.Get("BillToIdShipToId");
            // An existing signature cookie is checked against the current pair, and anything but
            // Match returns false. On failure the cookie is removed, except when an admin profile
            // is present and the result is CantVerify; then it is kept for a later request.
            if (signature.IsNotBlank())
            {
                var verifyDataResult = CertificateHelper.VerifyDataExtended(billToIdShipToId, signature, false, "BillToIdShipToId");
                verified = verifyDataResult == VerifyDataResult.Match;
                if (!verified && (adminUserProfile == null || verifyDataResult != VerifyDataResult.CantVerify))
                {
                    this.CookieManager.Value.Remove("BillToIdShipToId");
                }
            }
            else
            {
                // With no signature cookie, the current pair is signed with a two-hour TimeSpan
                // and stored, but this request still returns false. A later request carrying the
                // same ids and a matching signature returns true.
                signature = CertificateHelper.SignData(billToIdShipToId, TimeSpan.FromHours(2), false);
                this.CookieManager.Value.Add("BillToIdShipToId", signature, new DateTimeOffset?());
            }

            return verified;
        }

        protected virtual Guid? GetIdentityNameIdentifier()
        {
            // Only a ClaimsIdentity is considered; any other identity type, or no user, gives
            // null.
            var identity = this.GetHttpContext().User?.Identity as System.Security.Claims.ClaimsIdentity;
            if (identity == null)
            {
                return null;
            }

            // Filters on the standard name identifier claim type; when several claims match, the
            // first one wins.
            var claims = identity.Claims.Where(o => o.Type.Equals("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier")).ToList();
            if (!claims.Any())
            {
                return null;
            }

            // A value that is not a GUID gives null, e.g. "abc" gives null, and GetHttpSiteContext
            // then falls back to the identity name.
            return Guid.TryParse(claims.First().Value, out var value) ? (Guid?)value : null;
        }

        [Obsolete]
        protected virtual Uri GetPageUrl()
        {
            return null;
        }

        protected virtual void CheckIfSiteContextIsAllowed()
        {
            // A missing AllowSiteContextForAdmin entry reads as false through GetValueOrDefault.
            var result = this.PerRequestCacheManager.Get<bool?>("AllowSiteContextForAdmin").GetValueOrDefault();
            // The path is computed before the flag check, so ActualUrl runs even when the flag
            // permits the call.
            string lower = this.GetHttpContext().Request.ActualUrl().AbsolutePath.ToLower();
            if (result)
            {
                return;
            }

            // Matching is on the lowercased path only: "/Admin/Users" becomes "/admin/users" and
            // throws. Any path that starts with "/admin", such as "/administrator", matches as
            // well.
            if (lower.StartsWith("/admin") || lower.StartsWith("/api/v1/admin/"))
            {
                throw new InvalidOperationException(
                    "SiteContext should never be used in /admin or /api/v1/admin");
            }
        }

        protected virtual Customer GetBillTo(
            IWebsite website,
            UserProfile userProfile,
            bool isRememberedUser,
            Guid? billToId,
            bool signatureVerified,
            Guid? queryBillToId,
            AdminUserProfile adminUserProfile)
        {
            // Without a profile there is no bill-to. A leftover bill-to cookie and the persona ids
            // cookie are removed unless an admin profile exists or the URL is an admin page, so
            // admin sessions keep their selections.
            if (userProfile == null)
            {
                var isAdminPage = this.CheckIsAdminPage();
                if (billToId != null && adminUserProfile == null && !isAdminPage)
                {
                    this.CookieManager.Value.Remove("CurrentBillToId");
                    this.CookieManager.Value.Remove("SetContextPersonaIds");
                }

                return null;
            }

            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            var param = new GetBillToParameter(unitOfWork, website, userProfile, billToId, queryBillToId, signatureVerified);
            var billTo = this.BillToService.Value.GetBillTo(param);
            var customer = billTo;
            // A cookie is written only when the service chose a bill-to without a cookie id. For a
            // remembered user, that bill-to must be the profile's default customer or its parent;
            // otherwise null comes back with no cookie, the ship-to then resolves to null, and
            // GetHttpSiteContext clears the remembered session.
            if (!billToId.HasValue && customer != null)
            {
                if (isRememberedUser
                    && userProfile.DefaultCustomer?.ParentId != customer.Id
                    && userProfile.DefaultCustomer?.Id != customer.Id)
                {
                    return null;
                }

                this.CookieManager.Value.Add("CurrentBillToId", customer.Id.ToString(), new DateTimeOffset?());
            }

            return customer;
        }

        protected virtual Customer GetShipTo(
            IWebsite website,
            UserProfile userProfile,
            Customer billTo,
            bool isRememberedUser,
            Guid? shipToId,
            bool signatureVerified,
            Guid? queryShipToId,
            AdminUserProfile adminUserProfile)
        {
            // Requires both a profile and a bill-to; otherwise only the ship-to cookie is removed,
            // under the same admin exceptions as GetBillTo.
            if (userProfile == null || billTo == null)
            {
                var isAdminPage = this.CheckIsAdminPage();
                if (shipToId != null && adminUserProfile == null && !isAdminPage)
                {
                    this.CookieManager.Value.Remove("CurrentShipToId");
                }

                return null;
            }

            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            var param = new GetShipToParameter(unitOfWork, website, userProfile, billTo, shipToId, queryShipToId, signatureVerified);
            var shipTo = this.ShipToService.Value.GetShipTo(param);
            var customer = shipTo;
            if (!shipToId.HasValue && customer != null)
            {
                // A remembered user's auto-chosen ship-to must be the profile's default customer
                // itself. This is stricter than the bill-to check, which also accepts the default
                // customer's parent.
                if (isRememberedUser && userProfile.DefaultCustomerId != customer.Id)
                {
                    return null;
                }

                this.CookieManager.Value.Add("CurrentShipToId", customer.Id.ToString(), new DateTimeOffset?());
            }

            return customer;
        }

        protected virtual string GetFulfillmentMethod(UserProfile userProfile)
        {
            // With warehouse pickup disabled, the cookie and the profile default are ignored and
            // Ship is returned.
            if (!this.ShippingGeneralSettings.Value.EnableWarehousePickup)
            {
                return FulfillmentMethod.Ship.ToString();
            }

            var fulfillmentMethod = this.CookieManager.Value.Get("CurrentFulfillmentMethod");
            // Precedence is cookie, then the profile default, then Ship; a blank cookie falls
            // through.
            if (fulfillmentMethod.IsNotBlank())
            {
                return fulfillmentMethod;
            }

            if (userProfile != null && userProfile.DefaultFulfillmentMethod.IsNotBlank())
            {
                return userProfile.DefaultFulfillmentMethod;
            }

            return FulfillmentMethod.Ship.ToString();
        }

        protected virtual bool IsReviewer()
        {
            var currentContentMode = this.ContentModeProvider.Value.CurrentContentMode;
            // Both Review and Draft count as reviewer mode; the result is passed to the language
            // and currency services.
            return currentContentMode == ContentMode.Review || currentContentMode == ContentMode.Draft;
        }

        public void SetRememberedUserProfile(SetRememberedUserProfileParameter parameter)
        {
            // The cached context is dropped afterwards, so the next build calls
            // GetRememberedUserProfile again whenever no signed-in profile is found.
            this.UserProfileService.Value.SetRememberedUserProfile(parameter);
            this.PerRequestCacheManager.Remove("SiteContext_Current");
        }

        /// <summary>
        /// Single access point for the injected HTTP context.
        /// </summary>
        private HttpContextBase GetHttpContext() => this.HttpContext;

        private bool CheckIsAdminPage()
        {
            try
            {
                // Unlike CheckIfSiteContextIsAllowed, this uses PathAndQuery and also matches the
                // admin external-provider identity path. Any exception while reading the URL
                // counts as not an admin page.
                var url = this.GetHttpContext().Request.ActualUrl().PathAndQuery.ToLower();
                return url.StartsWith("/admin") || url.StartsWith("/api/v1/admin/") || url.StartsWith("/identity/adminexternalproviders");
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
