/*
 * Sends the assembled rate request to UPS, caches the response, and turns the rated services into
 * shipping costs for the carrier's active ship vias. The cache key is Base64 of the security
 * objects plus the XML-serialized rate request, so identical requests map to one cache entry with
 * a five-minute lifetime. Each ship via that is enabled, active now and matched by a rated service
 * code gets a ShippingCost priced by IShipViaUtilities.GetAmount from the UPS total charge. Order
 * 600 places it after the pipes that fill the request.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.RatingService.Ups.Dtos;
using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos;
using Jalnotec.RatingService.Ups.Dtos.RateResponseDtos;
using Jalnotec.RatingService.Ups.Pipelines.Parameters;
using Jalnotec.RatingService.Ups.Pipelines.Results;

namespace Jalnotec.RatingService.Ups.Pipelines.Pipes.UpsRating
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Shipping;

    public sealed class GetUpsRatingResult : IPipe<UpsRatingParameter, UpsRatingResult>
    {
        private readonly UpsSettings upsSettings;
        private readonly IShipViaUtilities shipViaUtilities;
        private readonly ISharedCacheManager sharedCacheManager;
        
        public GetUpsRatingResult(UpsSettings upsSettings, IShipViaUtilities shipViaUtilities, ISharedCacheManager sharedCacheManager)
        {
            this.upsSettings = upsSettings;
            this.shipViaUtilities = shipViaUtilities;
            this.sharedCacheManager = sharedCacheManager;
        }
        
        public int Order
        {
            get { return 600; }
        }
        
        public UpsRatingResult Execute(IUnitOfWork unitOfWork, UpsRatingParameter parameter, UpsRatingResult result)
        {
            var ratingClient = new RatingClient();
            var cacheKey = GetCacheKey(result.RateRequest);

            // The factory calls UPS with OAuth when the carrier uses it; otherwise it calls
            // DoRequest with !IsLive as the second argument. GetOrAdd is given a five-minute
            // lifetime for the entry.
            RateResponse rateResponse = this.sharedCacheManager.GetOrAdd(
                new SharedCacheParameter(SharedCacheRegion.Request, cacheKey),
                cacheParameter =>
                    new KeyValuePair<SharedCacheParameter, RateResponse>(
                        cacheParameter,
                        parameter.Carrier.UseOAuth 
                            ? ratingClient.DoRequestWithOAuth(result.RateRequest, parameter.Carrier, this.upsSettings.LogRatingServiceCall) 
                            : ratingClient.DoRequest(result.RateRequest, !parameter.Carrier.IsLive, this.upsSettings.LogRatingServiceCall)),
                TimeSpan.FromMinutes(5)).CachedValue;
            
            // One timestamp is taken so that every ship via's activation window is checked against
            // the same instant.
            var now = DateTimeProvider.Current.Now;
            // A ship via qualifies when it is enabled, ActivateOn is strictly before now,
            // DeactivateOn is unset or after now, and some rated shipment's service code equals
            // its ShipCode (case-sensitive). Its price is the first matching
            // TotalCharges.MonetaryValue, parsed invariantly: "12.50" gives 12.50m. If no match
            // has TotalCharges, FirstOrDefault passes 0 to GetAmount.
            var availableShipVias =
                parameter.Carrier.ShipVias.Where(
                    sv => sv.Enable && sv.ActivateOn < now && (!sv.DeactivateOn.HasValue || sv.DeactivateOn.GetValueOrDefault() > now)).Where(o => rateResponse.RatedShipments.Any(p => p.Service.Code.Equals(o.ShipCode))).Select(o => new
                        ShippingCost(
                            o,
                            this.shipViaUtilities.GetAmount(o, rateResponse.RatedShipments.Where(p => p.Service.Code.Equals(o.ShipCode) && p.TotalCharges != null).Select(p =>decimal.Parse(p.TotalCharges.MonetaryValue, System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault())));
            
            // The query is lazy, so matching and GetAmount run here, and the costs are appended to
            // any already in the result.
            foreach (var shippingCost in availableShipVias)
            {
                result.RateShipmentResult.ShippingCosts.Add(shippingCost);
            }
            
            return result;
        }

        /// <summary>
        /// Builds "GetUpsRates_" plus Base64 of the access token and username token, each followed
        /// by "|", then the request XML. Any change in the request body changes the key.
        /// </summary>
        public static string GetCacheKey(RateRequest rateRequest)
        {
            var cacheKey = new StringBuilder();
            cacheKey.Append($"{rateRequest.UpsSecurity.ServiceAccessToken}|");
            cacheKey.Append($"{rateRequest.UpsSecurity.UserNameToken}|");
            cacheKey.Append(RequestObjectToXml(rateRequest.UpsRateRequest) ?? "");

            return "GetUpsRates_" + Base64Encode(cacheKey.ToString());
        }

        /// <summary>
        /// Serializes with XmlSerializer for the runtime type, giving the request a text form for
        /// the key.
        /// </summary>
        private static string RequestObjectToXml(object instance)
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(instance.GetType());
            deserializer.Serialize(stringWriter, instance);
            return stringWriter.ToString();
        }
        
        /// <summary>
        /// Encodes as UTF-8 then Base64, so the key holds only Base64 characters whatever the
        /// request text contains.
        /// </summary>
        private static string Base64Encode(string plainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
        }
    }
}
