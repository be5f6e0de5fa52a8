/*
 * Looks up a location for an address string through an HTTP geocoding service and maps the JSON
 * reply into a LocationDto. Geocode checks the cache first, then builds the request URL from the
 * current website's settings, sends the request, parses the reply and caches the outcome. A
 * successful lookup stays cached for one day. A failed lookup is logged, and an empty LocationDto
 * is cached for five minutes, so calls for the same address return that empty result until it
 * expires. The base URL and key are read per website, and the website is found from the current
 * request's domain.
 */
using System;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.GeocoderProvider;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Microsoft.CSharp.RuntimeBinder;
using Jalnotec.Core.Context.Services;
using Jalnotec.Core.Context.Services.Parameters;
using System.Web;
using Jalnotec.Core.Context.Services.Results;

namespace Jalnotec.GeocoderProvider.FreeGeoip
{
    [Serializable]
    [DependencyName("FreeGeoip")]
    public class GeocoderProviderFreeGeoip : IGeocoderProvider
    {
        protected readonly ICacheManager CacheManager;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IWebsiteService WebsiteService;
        protected readonly IHttpContextAccessor HttpContextAccessor;

        public GeocoderProviderFreeGeoip(IUnitOfWorkFactory unitOfWorkFactory, ICacheManager cacheManager, IWebsiteService websiteService, IHttpContextAccessor httpContextAccessor)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.CacheManager = cacheManager;
            this.WebsiteService = websiteService;
            this.HttpContextAccessor = httpContextAccessor;
        }

        public virtual LocationDto Geocode(string address)
        {
            // The key holds only a fixed prefix and the address, so each distinct address string
            // has one entry shared by every website.
            string key = "GeocodeFromIp_" + address;
            var dto = this.CacheManager.Get<LocationDto>(key);
            if (dto != null)
            {
                return dto;
            }

            // The URL is built before the try block, so errors while resolving the website or its
            // settings are not caught here and reach the caller.
            var webClient = new RestClient(this.BuildGeocodeUrl(address))
            {
                ContentType = "text/xml",
                Headers = "X-HTTP-Method-Override: GET",
            };
            try
            {
                dto = ParseGeocode(webClient.MakeRequest());
                this.CacheManager.Add(key, dto, TimeSpan.FromDays(1));
            }
            catch (Exception ex)
            {
                LogHelper.ForType(typeof(GeocoderProviderFreeGeoip)).Error("Failed to determine user's country. Error message: " + ex.GetFullErrorMessage(), ex);
                // An empty DTO is returned and cached rather than null, so callers get a non-null
                // result even when the lookup fails.
                dto = new LocationDto();
                this.CacheManager.Add(key, dto, TimeSpan.FromMinutes(5));
            }

            return dto;
        }

        [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Geocoding", Description = "", SortOrder = 2)]
        public class FreeGeoipSettings : BaseSettingsGroup
        {
            [SettingsField(DisplayName = "Geo IP Geocoder Base URL", Description = "Base URL to use for FreeGeoIp's Geocoding API. (Ex: https://api.freegeoip.app/json/)", IsGlobal = false)]
            public virtual string ApiUrl => this.GetValue(string.Empty, nameof(this.ApiUrl));

            [SettingsField(DisplayName = "Geo IP Geocoder API Key", Description = "API Key to use for FreeGeoIp's Geocoding API.", IsGlobal = false, IsEncrypted = true)]
            public virtual string ApiKey => this.GetValue(string.Empty, nameof(this.ApiKey));
        }

        protected static LocationDto ParseGeocode(string json)
        {
            // Exceptions from reading or converting the reply land in the catch in Geocode.
            dynamic jsonObject = json.ToExpando();

            return new LocationDto
            {
                Latitude = Convert.ToDecimal(jsonObject.latitude),
                Longitude = Convert.ToDecimal(jsonObject.longitude),
                City = jsonObject.city,
                StateAbbreviation = jsonObject.region_code,
                CountryAbbreviation = jsonObject.country_code,
                PostalCode = jsonObject.zip_code,
            };
        }

        protected virtual string BuildGeocodeUrl(string address)
        {
            // This needs an active HttpContext, because the website Id used for both settings is
            // resolved from the request's domain URL.
            var uri = this.HttpContextAccessor.HttpContext.GetDomainPageUrl();
            GetWebsiteResult getWebsiteResult = this.WebsiteService.GetWebsite(new GetWebsiteParameter(this.UnitOfWorkFactory.GetUnitOfWork(), uri));
            string apiUrl = SettingsGroupProvider.Current.Get<FreeGeoipSettings>(getWebsiteResult.WebsiteDto.Id).ApiUrl;
            string apiKey = SettingsGroupProvider.Current.Get<FreeGeoipSettings>(getWebsiteResult.WebsiteDto.Id).ApiKey;

            // A slash is added when missing so the escaped address becomes its own path segment;
            // the key is appended as is. For base "x/json", address "a b" and key "k", the result
            // is "x/json/a%20b?apikey=k".
            if (!apiUrl.EndsWith("/"))
            {
                apiUrl += "/";
            }

            return apiUrl + Uri.EscapeDataString(address) + "?apikey=" + apiKey;
        }
    }
}
