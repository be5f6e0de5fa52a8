/*
 * Serves PropertyAttributeConfiguration entities over OData, adding endpoints that read, link and
 * unlink the related CustomProperties collection. Each CustomProperties endpoint first checks the
 * "CustomProperties" property definition, using CanView for reads and CanEdit for link changes,
 * and answers 403 when it is denied. Link changes load the entity with its collection, change it
 * in memory, then commit through UnitOfWork.Save. Create, Put and Patch reset the injected cache
 * key provider before passing work to the base controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Admin.Providers;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
				using Jalnotec.Admin.Attributes;
    
    [ODataRoutePrefix("propertyattributeconfigurations")]
    [AdminApiAuthorization(typeof(PropertyAttributeConfiguration))]
    public class PropertyAttributeConfigurationsController : ODataBaseController<PropertyAttributeConfiguration>
    {
        /// <summary>
        /// Set only by the three-argument constructor; the Reset calls below dereference it.
        /// </summary>
        protected readonly IEntityDefinitionCacheKeyProvider EntityDefinitionCacheKeyProvider;

        public PropertyAttributeConfigurationsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Bulk delete: ids come from the query string as a Guid array and are handed to the base
        /// Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids) => Delete(ids);

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!GetPropertyDefinition("PropertyAttributeConfiguration", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown key gives an empty collection with 200, not 404, because SelectMany just
            // yields nothing.
            var entityTable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(entityTable);
        }
             
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("PropertyAttributeConfiguration", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Filters by both the parent key and the child key, then wraps the query as a single
            // result.
            return this.Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so each string is parsed again whenever relatedKeys is enumerated,
            // and a malformed one throws FormatException at that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Runs before the navigation and permission checks, so it is called even when the
            // request ends in 403, 404 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);

            var entityTable = Repository.GetTable().Where(x => x.Id.Equals(key));
            
            // The comparison ignores case, so "CustomProperties" and "customproperties" both
            // match; any other name ends in 501 with nothing saved.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!GetPropertyDefinition("PropertyAttributeConfiguration", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Include loads the collection so the Contains and Add calls below act on the
                // current links; SingleOrDefault throws if more than one row shares the key.
                var entity = entityTable.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // Ids with no matching CustomProperty are skipped silently, and the Contains check
                // keeps an already linked item from being added twice.
                foreach (var item in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!entity.CustomProperties.Contains(item))
                    {
                        entity.CustomProperties.Add(item);
                    }
                }
            }         
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Only reached on the success path, so 403, 404 and 501 responses persist nothing.
            UnitOfWork.Save();

            PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Mirrors CreateRef but runs no pre or post hook.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var entityTable = Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!GetPropertyDefinition("PropertyAttributeConfiguration", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = entityTable.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first, because removing from the collection while
                // enumerating it would throw; ids that are not linked are ignored.
                foreach (var item in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(item);
                }
            }            
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
        
        public PropertyAttributeConfigurationsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider, IEntityDefinitionCacheKeyProvider entityDefinitionCacheKeyProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
            this.EntityDefinitionCacheKeyProvider = entityDefinitionCacheKeyProvider;
        }

        protected override void PrePost(PropertyAttributeConfiguration property)
        {
            // Create, Put and Patch all reset before the base handler runs, so the reset happens
            // even if the save later fails.
            this.EntityDefinitionCacheKeyProvider.Reset();
        }
        
        public override IHttpActionResult Put([FromODataUri] Guid key, Delta<PropertyAttributeConfiguration> delta)
        {
            this.EntityDefinitionCacheKeyProvider.Reset();
            return base.Put(key, delta);
        }

        [AcceptVerbs("PATCH", "MERGE")]
        public override IHttpActionResult Patch([FromODataUri] Guid key, Delta<PropertyAttributeConfiguration> patch)
        {
            this.EntityDefinitionCacheKeyProvider.Reset();
            return base.Patch(key, patch);
        }
    }
}
