/*
 * Serves warehouse records over OData for the admin API, on top of an archivable base controller,
 * adding reads of each warehouse's related collections and the adding and removing of links to
 * them. Every navigation read first checks the view permission that GetPropertyDefinition reports
 * for that Warehouse property and returns 403 before any query is built. Collection reads narrow
 * the table to the keyed warehouse and flatten one navigation collection, some with an optional
 * archive filter. Single reads also match the child id and wrap the result in SingleResult.
 * CreateRef and DeleteRef choose a collection by its lowercased name, check edit permission, load
 * the warehouse with that collection included, change it, and then save through the unit of work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    /// <summary>
    /// The routes declared below are relative to this prefix, and the authorization attribute is
    /// given the Warehouse entity type.
    /// </summary>
    [ODataRoutePrefix("warehouses")]
    [AdminApiAuthorization(typeof(Warehouse))]
    public class WarehousesController : ODataArchivableController<Warehouse>
    {
        /// <summary>
        /// Forwards both dependencies to the base controller unchanged and adds no state of its
        /// own.
        /// </summary>
        public WarehousesController(Core.Interfaces.Data.IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Exposes the base Archive as an HTTP DELETE on warehouses/archive, with ids bound from
        /// the query string; an empty ODataActionParameters is passed so Archive receives no extra
        /// action parameters.
        /// </summary>
        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri]Guid[] ids)
        {
            return Archive(ids, new ODataActionParameters());
        }
        
        /// <summary>
        /// Exposes the base Delete as an HTTP DELETE on warehouses/delete, with ids bound from the
        /// query string.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            return Delete(ids);
        }
        

        /// <summary>
        /// Returns the AlternateWarehouses of one warehouse; an unknown key gives an empty result,
        /// not 404, because the key only narrows the query before SelectMany flattens it.
        /// </summary>
        [SecureEnableQuery]
		public IHttpActionResult GetAlternateWarehouses([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!GetPropertyDefinition("Warehouse", "AlternateWarehouses").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.AlternateWarehouses);
            // A null filter or All leaves the query unfiltered, so both archived and active rows
            // are returned.
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
            {
                // HasValue was checked above, so GetValueOrDefault always yields the real value
                // here; OnlyArchived passes true to Archived and any other non-All value passes
                // false.
                query = query.Archived(archiveFilter.GetValueOrDefault() == ArchiveFilter.OnlyArchived);
            }

            // The query is handed back unexecuted, so nothing is read until the response is
            // produced.
            return Ok(query);
        }

        /// <summary>
        /// Both keys filter the query, so a child id that exists but is linked to a different
        /// warehouse yields an empty SingleResult.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/alternatewarehouses({warehouseKey})")]
        public IHttpActionResult GetAlternateWarehous(Guid key, Guid warehouseKey)
        {
            if (!GetPropertyDefinition("Warehouse", "AlternateWarehouses").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            return Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.AlternateWarehouses.Where(p => p.Id == warehouseKey))));
        }

		/// <summary>
		/// Same pattern as GetAlternateWarehouses, but over AlternateOfWarehouses and gated by that
		/// property's own view permission.
		/// </summary>
		[SecureEnableQuery]
		public IHttpActionResult GetAlternateOfWarehouses([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!GetPropertyDefinition("Warehouse", "AlternateOfWarehouses").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.AlternateOfWarehouses);
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
            {
                query = query.Archived(archiveFilter.GetValueOrDefault() == ArchiveFilter.OnlyArchived);
            }

            return Ok(query);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/alternateofwarehouses({warehouseKey})")]
        public IHttpActionResult GetAlternateOfWarehous(Guid key, Guid warehouseKey)
        {
            if (!GetPropertyDefinition("Warehouse", "AlternateOfWarehouses").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            return Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.AlternateOfWarehouses.Where(p => p.Id == warehouseKey))));
        }

        /// <summary>
        /// Unlike the warehouse and website reads, this takes no archive filter and always returns
        /// every linked ProductWarehouse.
        /// </summary>
        [SecureEnableQuery]
		public IHttpActionResult GetProductWarehouses([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("Warehouse", "ProductWarehouses").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ProductWarehouses);
            return Ok(query);
        }

        /// <summary>
        /// Matches the ProductWarehouse by its own Id within the keyed warehouse, and is gated by
        /// the same view permission as the collection read.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/productwarehouses({productwarehouseKey})")]
        public IHttpActionResult GetProductWarehous(Guid key, Guid productwarehouseKey)
        {
            if (!GetPropertyDefinition("Warehouse", "ProductWarehouses").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            return Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ProductWarehouses.Where(p => p.Id == productwarehouseKey))));
        }

		/// <summary>
		/// Returns the keyed warehouse's websites, with the same archive filtering rules as the
		/// alternate warehouse reads.
		/// </summary>
		[SecureEnableQuery]
		public IHttpActionResult GetWebsites([FromODataUri] Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
        {
            if (!GetPropertyDefinition("Warehouse", "Websites").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Websites);
            if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
            {
                query = query.Archived(archiveFilter.GetValueOrDefault() == ArchiveFilter.OnlyArchived);
            }

            return Ok(query);
        }

        /// <summary>
        /// Empty when the website is not linked to this warehouse, even if the website exists.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/websites({websiteKey})")]
        public IHttpActionResult GetWebsite(Guid key, Guid websiteKey)
        {
            if (!GetPropertyDefinition("Warehouse", "Websites").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            return Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Websites.Where(p => p.Id == websiteKey))));
        }

        /// <summary>
        /// Custom properties take no archive filter, so every linked one is returned.
        /// </summary>
        [SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("Warehouse", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return Ok(query);
        }

        /// <summary>
        /// Matches the custom property by Id inside the keyed warehouse only.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("Warehouse", "CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            return Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// Adds links from the keyed warehouse to existing rows of the named collection, for both
        /// POST and PUT.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // The Select is lazy, so each enumeration of relatedKeys parses the strings again, and
            // a malformed string throws FormatException only when it is first enumerated.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // PreCreateRef runs before the name is matched, before the permission check and before
            // the warehouse is looked up, so it sees requests that are later refused with 403, 404
            // or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);

            // This only builds a query; each case adds the Include for its own collection before
            // SingleOrDefault runs it.
            var trackedEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            Warehouse warehouse;
            // Matching is case-insensitive, so alternateWarehouses and ALTERNATEWAREHOUSES choose
            // the same case; any other name returns 501 and nothing is saved.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "alternatewarehouses":
                    if (!GetPropertyDefinition("Warehouse", "AlternateWarehouses").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    warehouse = trackedEntity.Include(x => x.AlternateWarehouses).SingleOrDefault();
                    if (warehouse == null)
                    {
                        return this.NotFound();
                    }

                    // Keys that match no warehouse are skipped without error, and the Contains
                    // check skips rows already linked; with links {A} and keys [A, B, X] where X
                    // does not exist, only B is added.
                    foreach (var navigationProperties in this.UnitOfWork.GetRepository<Warehouse>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!warehouse.AlternateWarehouses.Contains(navigationProperties))
                        {
                            warehouse.AlternateWarehouses.Add(navigationProperties);
                        }
                    }

                    break;
                case "alternateofwarehouses":
                    if (!GetPropertyDefinition("Warehouse", "AlternateOfWarehouses").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    warehouse = trackedEntity.Include(x => x.AlternateOfWarehouses).SingleOrDefault();
                    if (warehouse == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var navigationProperties in this.UnitOfWork.GetRepository<Warehouse>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!warehouse.AlternateOfWarehouses.Contains(navigationProperties))
                        {
                            warehouse.AlternateOfWarehouses.Add(navigationProperties);
                        }
                    }

                    break;
                case "productwarehouses":
                    if (!GetPropertyDefinition("Warehouse", "ProductWarehouses").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    warehouse = trackedEntity.Include(x => x.ProductWarehouses).SingleOrDefault();
                    if (warehouse == null)
                    {
                        return this.NotFound();
                    }

                    // Candidates come from the ProductWarehouse table, so keys here are
                    // ProductWarehouse ids, not warehouse ids.
                    foreach (var navigationProperties in this.UnitOfWork.GetRepository<ProductWarehouse>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!warehouse.ProductWarehouses.Contains(navigationProperties))
                        {
                            warehouse.ProductWarehouses.Add(navigationProperties);
                        }
                    }

                    break;
                case "websites":
                    if (!GetPropertyDefinition("Warehouse", "Websites").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    warehouse = trackedEntity.Include(x => x.Websites).SingleOrDefault();
                    if (warehouse == null)
                    {
                        return this.NotFound();
                    }

                    // Candidates come from the Website table; keys that match no website are
                    // ignored.
                    foreach (var navigationProperties in this.UnitOfWork.GetRepository<Website>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!warehouse.Websites.Contains(navigationProperties))
                        {
                            warehouse.Websites.Add(navigationProperties);
                        }
                    }

                    break;
                case "customproperties":
                    if (!GetPropertyDefinition("Warehouse", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    warehouse = trackedEntity.Include(x => x.CustomProperties).SingleOrDefault();
                    if (warehouse == null)
                    {
                        return this.NotFound();
                    }

                    // Candidates come from the CustomProperty table, with the same duplicate
                    // skipping as the other cases.
                    foreach (var navigationProperties in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!warehouse.CustomProperties.Contains(navigationProperties))
                        {
                            warehouse.CustomProperties.Add(navigationProperties);
                        }
                    }

                    break;
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // A single Save persists all additions; PostCreateRef runs only once Save has
            // returned, and the reply is 204 with no body, even when no key matched.
            this.UnitOfWork.Save();
            PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }
        
        /// <summary>
        /// Removes links from the keyed warehouse to the given rows; unlike CreateRef it calls no
        /// pre or post hook and declares no verbs.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var trackedEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // The lowercased name is written back to the parameter, so the switch matches
            // case-insensitively as in CreateRef.
            navigationProperty = navigationProperty.ToLowerInvariant();
            Warehouse warehouse;
            switch (navigationProperty)
            {
                case "alternatewarehouses":
                    if (!GetPropertyDefinition("Warehouse", "AlternateWarehouses").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    warehouse = trackedEntity.Include(x => x.AlternateWarehouses).SingleOrDefault();
                    if (warehouse == null)
                    {
                        return this.NotFound();
                    }

                    // ToList takes a snapshot of the matches before removal, because removing from
                    // the collection while enumerating it would throw; only currently linked rows
                    // are removed and unknown keys are ignored.
                    foreach (var navigationProperties in warehouse.AlternateWarehouses.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        warehouse.AlternateWarehouses.Remove(navigationProperties);
                    }
                    break;
                case "alternateofwarehouses":
                    if (!GetPropertyDefinition("Warehouse", "AlternateOfWarehouses").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    warehouse = trackedEntity.Include(x => x.AlternateOfWarehouses).SingleOrDefault();
                    if (warehouse == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var navigationProperties in warehouse.AlternateOfWarehouses.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        warehouse.AlternateOfWarehouses.Remove(navigationProperties);
                    }
                    break;
                case "productwarehouses":
                    if (!GetPropertyDefinition("Warehouse", "ProductWarehouses").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    warehouse = trackedEntity.Include(x => x.ProductWarehouses).SingleOrDefault();
                    if (warehouse == null)
                    {
                        return this.NotFound();
                    }

                    // Only ProductWarehouse rows already in this warehouse's loaded collection can
                    // match, so ids linked elsewhere are left untouched.
                    foreach (var navigationProperties in warehouse.ProductWarehouses.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        warehouse.ProductWarehouses.Remove(navigationProperties);
                    }
                    break;
                case "websites":
                    if (!GetPropertyDefinition("Warehouse", "Websites").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    warehouse = trackedEntity.Include(x => x.Websites).SingleOrDefault();
                    if (warehouse == null)
                    {
                        return this.NotFound();
                    }

                    // Removes only websites currently linked to this warehouse; unlinked or
                    // unknown website ids change nothing.
                    foreach (var navigationProperties in warehouse.Websites.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        warehouse.Websites.Remove(navigationProperties);
                    }
                    break;
                case "customproperties":
                    if (!GetPropertyDefinition("Warehouse", "CustomProperties").CanEdit)
                    {
                        return StatusCode(HttpStatusCode.Forbidden);
                    }
                    warehouse = trackedEntity.Include(x => x.CustomProperties).SingleOrDefault();
                    if (warehouse == null)
                    {
                        return this.NotFound();
                    }

                    // Removes only custom properties in this warehouse's loaded collection; other
                    // ids are ignored.
                    foreach (var navigationProperties in warehouse.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        warehouse.CustomProperties.Remove(navigationProperties);
                    }
                    break;
                default:
                    return StatusCode(HttpStatusCode.NotImplemented);
            }

            // Save runs even when nothing matched, and the reply is still 204, so the caller
            // cannot tell whether any link was removed.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
