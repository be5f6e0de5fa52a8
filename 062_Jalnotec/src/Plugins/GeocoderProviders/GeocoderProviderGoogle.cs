/*
 * Turns an address into latitude and longitude by calling a geocoding endpoint that answers with
 * Google's status codes, and caches each result for one day. Geocode first checks the cache, then
 * builds the request URL through BuildGeocodeUrl, appends the site's API key if one is set, posts
 * the request and hands the JSON reply to ParseGeocode. The endpoint URL and the key are both read
 * from settings for the website resolved from the current HTTP request, so on a cache miss that
 * website lookup runs twice.
 */
using Jalnotec.Account.SystemSettings;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Context.Services;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.GeocoderProvider;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Microsoft.Extensions.DependencyInjection.Extensions;
using System;
using System.Linq;

namespace Jalnotec.Plugins.GeocoderProviders
{
    [DependencyName("Google")]
    [Serializable]
    public class GeocoderProviderGoogle : IGeocoderProvider
    {
        protected readonly ICacheManager CacheManager;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IWebsiteService WebsiteService;
        protected readonly IHttpContextAccessor HttpContextAccessor;

        public GeocoderProviderGoogle(IUnitOfWorkFactory unitOfWorkFactory, ICacheManager cacheManager, IWebsiteService websiteService, IHttpContextAccessor httpContextAccessor)
        {
            this.CacheManager = cacheManager;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.WebsiteService = websiteService;
            this.HttpContextAccessor = httpContextAccessor;
        }

        public LocationDto Geocode(string address)
        {
            // The key is the raw address with no website part, so all sites share cached results,
            // and addresses that differ only in case or spacing are cached separately.
            string cacheKey = "GeocodeFromAddress_" + address;
            var cachedLocation = this.CacheManager.Get<LocationDto>(cacheKey);
            if (cachedLocation != null)
            {
                return cachedLocation;
            }

            string googleApiUrl = this.BuildGeocodeUrl(address);

            var currentWebsiteId = this.GetCurrentWebsiteId();
            var googleApiKey = SettingsGroupProvider.Current.Get<SiteConfigurationsGeneralSettings>(currentWebsiteId).GoogleApiKey;
            // BuildGeocodeUrl always leaves a query string, so "base?address=x" becomes
            // "base?address=x&key=K".
            if (!googleApiKey.IsBlank())
            {
                if (googleApiUrl.Contains("?"))
                {
                    googleApiUrl += "&";
                }
                else
                {
                    googleApiUrl += "?";
                }

                googleApiUrl += "key=" + googleApiKey;
            }

            // The request is sent as a form POST with a header asking the server to treat it as
            // GET, and every parameter travels in the URL's query string.
            RestClient client = new RestClient(googleApiUrl, HttpVerb.POST)
            {
                ContentType = "application/x-www-form-urlencoded",
                Headers = "X-HTTP-Method-Override: GET"
            };

            try
            {
                var result = client.MakeRequest();
                cachedLocation = ParseGeocode(result);

                // Only a parsed "OK" reply gets this far, because ParseGeocode throws for every
                // other status, so failed lookups are never cached and are tried again on the next
                // call.
                this.CacheManager.Add(cacheKey, cachedLocation, TimeSpan.FromDays(1.0));
            }
            catch (Exception ex)
            {
                // Any failure, including ParseGeocode's status errors, is rethrown with the
                // address added; only the original message is kept, not the inner exception.
                throw new ApplicationException("There was a problem getting the geolocation for address '" + address + "'. " + ex.Message);
            }

            return cachedLocation;
        }

        /// <summary>
        /// Reads the dynamic "status" field and returns coordinates for "OK"; each known error
        /// status gets its own message, and any other status gets a generic one.
        /// </summary>
        private static LocationDto ParseGeocode(string json)
        {
            var geocoding = json.ToExpando();

            if (geocoding.status == "OK")
            {
                var location = new LocationDto();
                // Only the first result is used, and the code relies on "OK" meaning at least one
                // result exists.
                location.Latitude = Convert.ToDecimal(geocoding.results[0].geometry.location.lat);
                location.Longitude = Convert.ToDecimal(geocoding.results[0].geometry.location.lng);

                return location;
            }

            if (geocoding.status == "ZERO_RESULTS")
            {
                throw new ApplicationException("No location found for provided address.");
            }

            if (geocoding.status == "OVER_QUERY_LIMIT")
            {
                throw new ApplicationException("Exceeded Google Geolocation API limits.");
            }

            if (geocoding.status == "REQUEST_DENIED")
            {
                throw new ApplicationException("Google Geolocation API denied request.");
            }

            if (geocoding.status == "INVALID_REQUEST")
            {
                throw new ApplicationException("Invalid request to Google Geolocation API.");
            }

            throw new ApplicationException("Unknown error occurred.");
        }

        private string BuildGeocodeUrl(string address)
        {
            var currentWebsiteId = this.GetCurrentWebsiteId();
            var googleMapsApiSettings = SettingsGroupProvider.Current.Get<GoogleMapsApiSettings>(currentWebsiteId);

            var googleApiUrl = googleMapsApiSettings.GoogleApiUrl;
            // A settings URL "base" becomes "base?address=...", while "base?v=2" becomes
            // "base?v=2&address=...".
            if (googleApiUrl.Contains("?"))
            {
                googleApiUrl += "&";
            }
            else
            {
                googleApiUrl += "?";
            }

            // Percent-encoding keeps spaces, commas and ampersands in the address from breaking
            // the query, so "1 Main St" is sent as "1%20Main%20St".
            googleApiUrl += "address=" + Uri.EscapeDataString(address);

            return googleApiUrl;
        }

        /// <summary>
        /// Picks the website from the current request's referrer or host, which is what makes the
        /// settings above site-specific.
        /// </summary>
        private Guid GetCurrentWebsiteId()
        {
            var websiteRepository = this.UnitOfWorkFactory.GetUnitOfWork().GetTypedRepository<IWebsiteRepository>();
            return websiteRepository.GetIdUsingReferrerOrHost(HttpContextAccessor.HttpContext);
        }
    }
}
