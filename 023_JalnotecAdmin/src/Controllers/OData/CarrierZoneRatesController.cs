/*
 * Exposes CarrierZoneRate records through OData, extending the inherited controller with a
 * delete-by-ids route and with reading and editing of each rate's CustomProperty links. Reads need
 * CanView and link edits need CanEdit on the CarrierZoneRate "CustomProperties" property
 * definition, and a failed check returns 403 before any query runs. CreateRef and DeleteRef
 * resolve the parent by key, alter its loaded collection and persist through a single
 * UnitOfWork.Save at the end, while any navigation name other than customproperties gets 501.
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
    [ODataRoutePrefix("carrierzonerates")]
    [Jalnotec.Admin.Attributes.AdminApiAuthorization(typeof(CarrierZoneRate))]
    public class CarrierZoneRatesController : ODataBaseController<CarrierZoneRate>
    {
        public CarrierZoneRatesController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Binds the ids from the URI, as in ?ids=a&amp;ids=b, and hands them straight to the base
        /// Delete.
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
            if (!this.GetPropertyDefinition("CarrierZoneRate", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Left as an IQueryable so SecureEnableQuery can compose filtering, ordering or paging
            // onto it; a missing rate yields an empty list.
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
            if (!this.GetPropertyDefinition("CarrierZoneRate", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filters on both the parent key and the property key, so a property linked only to
            // another rate is not returned here.
            var query =
                from o in this.Repository.GetTable()
                where o.Id == key
                from r in o.CustomProperties
                where r.Id == custompropertyKey
                select r;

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
            // Keys are parsed lazily, so a bad string surfaces as FormatException wherever the
            // sequence is first enumerated, possibly inside PreCreateRef.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var dbSet = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // ToLowerInvariant makes the match case-insensitive; a null navigationProperty would
            // throw here.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("CarrierZoneRate", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                
                // SingleOrDefault returns null when no rate has this key and throws if more than
                // one does; Include brings in the existing links.
                var item = dbSet.Include(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // Looks up the requested properties in their own repository; unknown keys produce
                // no rows and are ignored.
                var relateds = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var related in relateds)
                {
                    // Avoids adding a link that already exists, which keeps repeated requests from
                    // creating duplicates.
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

            this.UnitOfWork.Save();
            // Called only after a successful save, with the same lazily parsed keys.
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
                if (!this.GetPropertyDefinition("CarrierZoneRate", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // The parent is loaded with its links because removal works on that in-memory
                // collection.
                var item = dbSet.Include(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // Only keys already linked are found; the list is materialized so removing items
                // does not modify the collection being enumerated.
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

            // An empty match list still reaches Save and returns 204.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
