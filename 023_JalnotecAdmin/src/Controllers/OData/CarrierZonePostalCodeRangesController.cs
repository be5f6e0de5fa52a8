/*
 * Serves CarrierZonePostalCodeRange records over OData and adds a bulk delete route plus endpoints
 * that list, fetch, link and unlink the CustomProperty entities attached to a range. Each
 * custom-property endpoint first checks the "CustomProperties" property definition, needing view
 * rights for reads and edit rights for link changes, and answers 403 before any data is read. Link
 * changes load the parent with its collection, change it in memory and save once, so an early
 * return writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("carrierzonepostalcoderanges")]
    [Jalnotec.Admin.Attributes.AdminApiAuthorization(typeof(CarrierZonePostalCodeRange))]
    public class CarrierZonePostalCodeRangesController : ODataBaseController<CarrierZonePostalCodeRange>
    {
        /// <summary>
        /// Keeps no state of its own; both dependencies go to the base controller, which supplies
        /// the Repository, UnitOfWork and GetPropertyDefinition members used below.
        /// </summary>
        public CarrierZonePostalCodeRangesController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Ids come from the query string, and the inherited Delete decides how unknown ids are
        /// handled.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [ODataExtensions.SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("CarrierZonePostalCodeRange", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // The query is returned unexecuted so the query attribute can apply OData options
            // before it runs; an unknown key gives an empty collection, not 404.
            var query =
                from o in this.Repository.GetTable()
                where o.Id == key
                from r in o.CustomProperties
                select r;

            return this.Ok(query);
        }

        [ODataExtensions.SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("CarrierZonePostalCodeRange", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var query =
                from o in this.Repository.GetTable()
                where o.Id == key
                from r in o.CustomProperties
                where r.Id == custompropertyKey
                select r;

            // SingleResult marks the response as one entity rather than a list; it is empty when
            // the property exists but is not linked to this range.
            return this.Ok(SingleResult.Create(query));
        }

        /// <summary>
        /// Creates a navigation property link for a given entity and navigation property
        /// </summary>
        /// <param name="key">The primary key of the parent entity</param>
        /// <param name="navigationProperty">The name of the navigation property to add the link to</param>
        /// <param name="relatedKeyStrings">One or more keys corresponding to the items to link</param>
        /// <returns>Returns a HttpActionResult based on success or failure of operation</returns>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred: a malformed string throws FormatException only when relatedKeys
            // is first enumerated, and each enumeration parses again; a null body makes Select
            // throw at once.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // The hook runs before the name and permission checks, so it also fires for requests
            // that are later refused with 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var dbSet = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("CarrierZonePostalCodeRange", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                
                // Include loads the current links so the Contains check below sees them; a missing
                // key gives null.
                var item = dbSet.Include(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                var relateds = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var related in relateds)
                {
                    // Keys that match no CustomProperty drop out of the query above without error,
                    // and already linked ones are skipped, so repeating the request changes
                    // nothing.
                    if (!item.CustomProperties.Contains(related))
                    {
                        item.CustomProperties.Add(related);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // One save covers every added link; PostCreateRef runs only after it returns, and
            // DeleteRef has no matching hooks.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Deletes a navigation property link from a given entity and navigation property
        /// </summary>
        /// <param name="key">The primary key of the parent entity</param>
        /// <param name="navigationProperty">The name of the navigation property to remove the link from</param>
        /// <param name="relatedKeyStrings">One or more keys corresponding to the items to remove link</param>
        /// <returns>Returns a HttpActionResult based on success or failure of operation</returns>        
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var dbSet = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("CarrierZonePostalCodeRange", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var item = dbSet.Include(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first, because removing from the collection while
                // enumerating it would break the loop; keys not currently linked are ignored.
                var relateds = item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                foreach (var related in relateds)
                {
                    item.CustomProperties.Remove(related);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
