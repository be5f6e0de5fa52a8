/*
 * Exposes admin OData endpoints for Affiliate records, which derive from the archivable base
 * controller and so also offer a bulk archive route. Reads of the linked CustomProperties require
 * view permission, and link changes require edit permission. Link changes load the affiliate with
 * its collection, apply the additions or removals in memory, then save once through the shared
 * UnitOfWork.
 */
namespace Jalnotec.Admin.Controllers.OData
{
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

    [ODataRoutePrefix("affiliates")]
    [AdminApiAuthorization(typeof(Affiliate))]
    public class AffiliatesController : ODataArchivableController<Affiliate>
    {
        /// <summary>
        /// Both dependencies go unchanged to the base controller. Lazy defers building the
        /// definition provider until its Value is first read.
        /// </summary>
        public AffiliatesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("archive")]
        public virtual IHttpActionResult ArchiveRoute([FromUri] Guid[] ids)
        {
            // Archive is reached with HTTP DELETE and gets an empty ODataActionParameters, so no
            // extra action arguments reach the inherited Archive.
            return this.Archive(ids, new ODataActionParameters());
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // Returning 403 here happens before any query is built, so a denied caller learns
            // nothing about whether the key exists.
            if (!this.GetPropertyDefinition(nameof(Affiliate), nameof(Affiliate.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition(nameof(Affiliate), nameof(Affiliate.CustomProperties)).CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filtering on both the parent key and the property key means a property linked to a
            // different affiliate gives an empty single result.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var queryable = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // ToLowerInvariant makes the match case-insensitive, so "CustomProperties" is
            // accepted. Any other navigation property returns 501 without saving.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition(nameof(Affiliate), nameof(Affiliate.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = queryable.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // Only keys that match an existing CustomProperty row come back from this query,
                // so unknown keys are dropped silently. A key sent twice still matches its row
                // once.
                foreach (var relatedObject in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!entity.CustomProperties.Contains(relatedObject))
                    {
                        entity.CustomProperties.Add(relatedObject);
                    }
                }
            }

            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // The post hook comes after Save, so it only runs once the new links are persisted.
            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlike CreateRef, this path calls no pre or post hook and accepts only the verb routing
        /// gives it by convention.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var queryable = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition(nameof(Affiliate), nameof(Affiliate.CustomProperties)).CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = queryable.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // The matching links are copied to a list before the loop, because removing items
                // from the collection being enumerated would throw.
                foreach (var relatedObject in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(relatedObject);
                }
            }

            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();

            // The response has no body, whether or not anything was removed.
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
