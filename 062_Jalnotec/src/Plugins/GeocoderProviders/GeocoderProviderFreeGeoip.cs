/*
 * Looks up a location for an address string through an HTTP geocoding service whose base URL and
 * key come from per-website settings, and caches each result under a key built from the address.
 * Geocode checks the cache first, then builds the request URL for the current website, sends the
 * request and maps the JSON reply onto a LocationDto. When settings are missing or the call fails,
 * it caches an empty LocationDto for an hour. Errors are logged through a database table shared by
 * all instances, so the same message is logged at most once per hour.
 */
namespace Jalnotec.Plugins.GeocoderProviders
{
    using System;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.Linq;
    using Jalnotec.Common;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Context.Services;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.GeocoderProvider;
    using Jalnotec.Core.SystemSetting.Groups.Commerce;
    using Jalnotec.Core.Utilities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("FreeGeoip")]
    public class GeocoderProviderFreeGeoip : IGeocoderProvider
    {
        /// <summary>
        /// Static, so every provider instance shares one error table; the "Jalnotec.Commerce"
        /// connection string is read when the type is first initialized.
        /// </summary>
        private static readonly LastErrorSharedCache LastError = new LastErrorSharedCache(ConfigurationManager.ConnectionStrings["Jalnotec.Commerce"].ConnectionString);

        public GeocoderProviderFreeGeoip(IUnitOfWorkFactory unitOfWorkFactory, ICacheManager cacheManager, IWebsiteService websiteService, IHttpContextAccessor httpContextAccessor)
        {
            this.CacheManager = cacheManager;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.WebsiteService = websiteService;
            this.HttpContextAccessor = httpContextAccessor;
        }

        protected readonly ICacheManager CacheManager;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IWebsiteService WebsiteService;
        protected readonly IHttpContextAccessor HttpContextAccessor;

        public LocationDto Geocode(string address)
        {
            string key = "GeocodeFromIp_" + address;
            var requestValues = this.CacheManager.Get<LocationDto>(key);
            if (requestValues != null)
            {
                return requestValues;
            }

            string getUrl = this.BuildGeocodeUrl(address);
            if (getUrl == null)
            {
                LastError.LogErrorIfNewOrNotRecent("Geocode service is not configured.");
                requestValues = new LocationDto();
                // Caching the empty result for 60 minutes spares later calls for this address the
                // settings lookup until the entry expires.
                this.CacheManager.Add(key, requestValues, TimeSpan.FromMinutes(60));

                return requestValues;
            }
            var client = new RestClient(getUrl, HttpVerb.GET)
            {
                ContentType = "text/xml",
                Headers = "X-HTTP-Method-Override: GET"
            };

            // Both the request and the parsing are inside the try, so a malformed reply ends up in
            // the catch and yields an empty cached result as well.
            try
            {
                requestValues = ParseGeocode(client.MakeRequest());
                // Successful lookups stay cached for one day, while the failure paths above and
                // below keep theirs for only 60 minutes.
                this.CacheManager.Add(key, requestValues, TimeSpan.FromDays(1));
            }
            catch (Exception exception)
            {
                LastError.LogErrorIfNewOrNotRecent("Failed to determine user's country. Error message: " + exception.GetFullErrorMessage());
                requestValues = new LocationDto();
                this.CacheManager.Add(key, requestValues, TimeSpan.FromMinutes(60));
            }
            return requestValues;
        }

        private static LocationDto ParseGeocode(string json)
        {
            // The reply is read as a dynamic object, so the property names below must match the
            // service's JSON field names exactly.
            dynamic parsedObject = json.ToExpando();
            return new LocationDto
            {
                Latitude = Convert.ToDecimal(parsedObject.latitude),
                Longitude = Convert.ToDecimal(parsedObject.longitude),
                City = parsedObject.city,
                StateAbbreviation = parsedObject.region_code,
                CountryAbbreviation = parsedObject.country_code,
                PostalCode = parsedObject.zip_code
            };
        }

        private sealed class LastErrorSharedCache : TempDbSharedCache
        {
            public LastErrorSharedCache(string connectionString) : base(connectionString, "FreeGeoipError")
            {
            }

            /// <summary>
            /// Making Message the primary key allows only one row per distinct message, and the
            /// index on Expires serves the cleanup delete.
            /// </summary>
            protected override string GetCreateTableCommandText() => $"create table {this.TableName}(\r\n    Message nvarchar(250) not null primary key,\r\n    Expires datetime2 not null,\r\n    index Expires ( Expires )\r\n);";

            public void LogErrorIfNewOrNotRecent(string message) => this.RunCommand((command) =>
            {
                // Removes at most two expired rows per call, inserts the message with a one-hour
                // expiry only if it is not already present, then returns the row count of that
                // insert.
                command.CommandText = $"delete top (2) from {this.TableName} where Expires <= sysutcdatetime();\r\n\r\ninsert {this.TableName}\r\nselect @Message, dateadd(hour, 1, sysutcdatetime())\r\nwhere not exists ( select 1 from {this.TableName} where Message = @Message );\r\n\r\nselect @@rowcount;";
                // Truncating to 250 characters fits the column, so messages that differ only after
                // character 250 count as the same message.
                command.Parameters.AddWithValue("Message", message.Substring(0, Math.Min(message.Length, 250)));
                // A nonzero count means the message was new or its earlier row had expired, so
                // only then is it written to the log.
                if ((int)command.ExecuteScalar() != 0)
                {
                    LogHelper.ForType(typeof(GeocoderProviderFreeGeoip)).Error(message);
                }
            });
        }

        private string BuildGeocodeUrl(string address)
        {
            // The website is resolved from the current HTTP context, so the settings and therefore
            // the target service can differ per site.
            Guid websiteId = this.UnitOfWorkFactory.GetUnitOfWork().GetTypedRepository<IWebsiteRepository>().GetIdUsingReferrerOrHost(this.HttpContextAccessor.HttpContext);
            var settings = Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<FreeGeoipSettings>(websiteId);
            string apiUrl = settings.ApiUrl;
            string apiKey = settings.ApiKey;

            if (string.IsNullOrWhiteSpace(apiUrl) || string.IsNullOrWhiteSpace(apiKey))
            {
                return null;
            }

            if (!apiUrl.EndsWith("/"))
            {
                apiUrl += "/";
            }

            // For example, ApiUrl "base", key "K" and address "a b" produce "base/a%20b?apikey=K".
            return $"{apiUrl}{Uri.EscapeDataString(address)}?apikey={apiKey}";
        }
    }
}
