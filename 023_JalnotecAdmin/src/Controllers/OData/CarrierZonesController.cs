/*
 * Serves CarrierZone entities over OData and links or unlinks their postal code ranges, rates and
 * custom properties. Each read action first checks a view permission for that navigation property
 * through GetPropertyDefinition, then builds a deferred query filtered by the zone key. Collection
 * reads return the query itself, and keyed reads wrap it in SingleResult. CreateRef and DeleteRef
 * pick a navigation property by name, check its edit permission, load the zone with that
 * collection included, change the collection and then call UnitOfWork.Save. CreateRef also calls
 * PreCreateRef before the work and PostCreateRef after the save; DeleteRef calls neither.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("carrierzones")]
    [AdminApiAuthorization(typeof(CarrierZone))]
    public class CarrierZonesController : ODataBaseController<CarrierZone>
    {
        /// <summary>
        /// Holds no state of its own; both dependencies go straight to the base controller.
        /// </summary>
        public CarrierZonesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Takes the ids from the query string on DELETE carrierzones/delete and hands them to the
        /// base Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        /// <summary>
        /// Carries no ODataRoute attribute, unlike the keyed variant below.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCarrierZonePostalCodeRanges([FromODataUri] Guid key)
        {
            // The permission check comes before any query, so a caller without view rights gets
            // 403 rather than an empty list.
            if (!this.GetPropertyDefinition("CarrierZone", "CarrierZonePostalCodeRanges").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is deferred; an unknown key gives an empty collection, not 404.
            var entityQueryable = this.Repository.GetTable().Where(o => o.Id == key);
            var query = entityQueryable.SelectMany(o => o.CarrierZonePostalCodeRanges);
            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/carrierzonepostalcoderanges({carrierzonepostalcoderangeKey})")]
        public IHttpActionResult GetCarrierZonePostalCodeRanx(Guid key, Guid carrierzonepostalcoderangeKey)
        {
            if (!this.GetPropertyDefinition("CarrierZone", "CarrierZonePostalCodeRanges").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var entityQueryable = this.Repository.GetTable().Where(o => o.Id == key);
            // The inner filter runs inside SelectMany, so a range id that belongs to a different
            // zone yields no row even if the range exists.
            var query = entityQueryable.SelectMany(o => o.CarrierZonePostalCodeRanges.Where(p => p.Id == carrierzonepostalcoderangeKey));
            // SingleResult marks the response as one entity rather than a collection.
            return this.Ok(SingleResult.Create(query));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCarrierZoneRates([FromODataUri] Guid key)
        {
            // Rates use their own property definition, so a caller may see ranges but not rates.
            if (!this.GetPropertyDefinition("CarrierZone", "CarrierZoneRates").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var entityQueryable = this.Repository.GetTable().Where(o => o.Id == key);
            var query = entityQueryable.SelectMany(o => o.CarrierZoneRates);
            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/carrierzonerates({carrierzonerateKey})")]
        public IHttpActionResult GetCarrierZoneRate(Guid key, Guid carrierzonerateKey)
        {
            if (!this.GetPropertyDefinition("CarrierZone", "CarrierZoneRates").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var entityQueryable = this.Repository.GetTable().Where(o => o.Id == key);
            // The rate must belong to zone key, as with the postal code range lookup above.
            var query = entityQueryable.SelectMany(o => o.CarrierZoneRates.Where(p => p.Id == carrierzonerateKey));
            return this.Ok(SingleResult.Create(query));
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // Custom properties are gated by their own view permission, separate from the other
            // two collections.
            if (!this.GetPropertyDefinition("CarrierZone", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var entityQueryable = this.Repository.GetTable().Where(o => o.Id == key);
            var query = entityQueryable.SelectMany(o => o.CustomProperties);
            return this.Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("CarrierZone", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var entityQueryable = this.Repository.GetTable().Where(o => o.Id == key);
            // Matches only a custom property attached to this zone.
            var query = entityQueryable.SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            return this.Ok(SingleResult.Create(query));
        }

        /// <summary>
        /// Accepts both POST and PUT; the body is a list of related entity keys as strings.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so a malformed string throws only when relatedKeys is first
            // enumerated, and every later enumeration parses the strings again.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Runs before the permission and existence checks, so it sees the keys even for a
            // request that later returns 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var entityQueryable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // Lower-casing makes the match case-insensitive: "CarrierZoneRates" and
            // "carrierzonerates" both reach the same case.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "carrierzonepostalcoderanges":
                    if (!this.GetPropertyDefinition("CarrierZone", "CarrierZonePostalCodeRanges").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Include loads the current members so that Contains and Add below work on the
                    // full collection; SingleOrDefault returns null for an unknown key, which
                    // becomes 404.
                    var carrierzone = entityQueryable.Include(x => x.CarrierZonePostalCodeRanges).SingleOrDefault();
                    if (carrierzone == null)
                    {
                        return this.NotFound();
                    }

                    // Keys that match no row are skipped without error.
                    var carrierzonepostalcoderangeQueryable = this.UnitOfWork.GetRepository<CarrierZonePostalCodeRange>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var carrierzonepostalcoderange in carrierzonepostalcoderangeQueryable)
                    {
                        // Skipping members already in the collection means that posting the same
                        // key twice adds it only once.
                        if (!carrierzone.CarrierZonePostalCodeRanges.Contains(carrierzonepostalcoderange))
                        {
                            carrierzone.CarrierZonePostalCodeRanges.Add(carrierzonepostalcoderange);
                        }
                    }

                    break;
                case "carrierzonerates":
                    if (!this.GetPropertyDefinition("CarrierZone", "CarrierZoneRates").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Same steps as the postal code case, for the rates collection.
                    var carrierzone0 = entityQueryable.Include(x => x.CarrierZoneRates).SingleOrDefault();
                    if (carrierzone0 == null)
                    {
                        return this.NotFound();
                    }

                    var carrierzonerateQueryable = this.UnitOfWork.GetRepository<CarrierZoneRate>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var carrierzonerate in carrierzonerateQueryable)
                    {
                        if (!carrierzone0.CarrierZoneRates.Contains(carrierzonerate))
                        {
                            carrierzone0.CarrierZoneRates.Add(carrierzonerate);
                        }
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("CarrierZone", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Same steps again, for custom properties.
                    var carrierzone1 = entityQueryable.Include(x => x.CustomProperties).SingleOrDefault();
                    if (carrierzone1 == null)
                    {
                        return this.NotFound();
                    }

                    var custompropertyQueryable = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var customproperty in custompropertyQueryable)
                    {
                        if (!carrierzone1.CustomProperties.Contains(customproperty))
                        {
                            carrierzone1.CustomProperties.Add(customproperty);
                        }
                    }

                    break;
                default:
                    // An unrecognised navigation property returns 501 before Save, so nothing is
                    // written.
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Reached only after a case breaks; one Save writes every link added in that case.
            this.UnitOfWork.Save();
            // Runs only after a successful save.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Has no verb attribute and no Pre or Post hooks, unlike CreateRef.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred here too, so a bad key string throws inside the Where below.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var entityQueryable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "carrierzonepostalcoderanges":
                    if (!this.GetPropertyDefinition("CarrierZone", "CarrierZonePostalCodeRanges").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Loads the zone with its current ranges; a missing zone returns 404 before
                    // any removal.
                    var carrierzone = entityQueryable.Include(x => x.CarrierZonePostalCodeRanges).SingleOrDefault();
                    if (carrierzone == null)
                    {
                        return this.NotFound();
                    }

                    // ToList copies the matches first, because removing from the collection while
                    // enumerating it would throw an InvalidOperationException; keys not in the
                    // collection are ignored.
                    var carrierzonepostalcoderangeCollection = carrierzone.CarrierZonePostalCodeRanges.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var carrierzonepostalcoderange in carrierzonepostalcoderangeCollection)
                    {
                        // Only removes the link from this zone's collection.
                        carrierzone.CarrierZonePostalCodeRanges.Remove(carrierzonepostalcoderange);
                    }

                    break;
                case "carrierzonerates":
                    if (!this.GetPropertyDefinition("CarrierZone", "CarrierZoneRates").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var carrierzone0 = entityQueryable.Include(x => x.CarrierZoneRates).SingleOrDefault();
                    if (carrierzone0 == null)
                    {
                        return this.NotFound();
                    }

                    // The rates case follows the same copy-then-remove order.
                    var carrierzonerateCollection = carrierzone0.CarrierZoneRates.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var carrierzonerate in carrierzonerateCollection)
                    {
                        carrierzone0.CarrierZoneRates.Remove(carrierzonerate);
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("CarrierZone", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var carrierzone1 = entityQueryable.Include(x => x.CustomProperties).SingleOrDefault();
                    if (carrierzone1 == null)
                    {
                        return this.NotFound();
                    }

                    // Same copy-then-remove order for custom properties.
                    var custompropertyCollection = carrierzone1.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var customproperty in custompropertyCollection)
                    {
                        carrierzone1.CustomProperties.Remove(customproperty);
                    }

                    break;
                default:
                    // Unknown names return 501 without saving.
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // One Save writes all the removals together, and the action then answers 204.
            this.UnitOfWork.Save();
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
