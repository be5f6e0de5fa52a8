/*
 * Serves ThemeContentItemTemplate entities through the admin OData API on the plain base
 * controller. It adds a bulk delete route, permission-checked reads of each template's
 * CustomProperties, and link and unlink endpoints that follow the same checks and the same
 * single-save flow as the shipping restriction controller. Post, Put, Patch and both Delete
 * overloads override the base operations: each runs the base call first and then calls Reset on
 * the content cache key provider. Reset is reached through a Lazy wrapper, so the provider is
 * resolved only when the first of these writes runs.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using System.Web.Http;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.WebFramework.Content;

    [ODataRoutePrefix("themecontentitemtemplates")]
    [AdminApiAuthorization(typeof(ThemeContentItemTemplate))]
    public class ThemeContentItemTemplatesController : ODataBaseController<ThemeContentItemTemplate>
    {
        /// <summary>
        /// Set only by the three-argument constructor and read by the write overrides below.
        /// </summary>
        protected readonly Lazy<IContentCacheKeyProvider> ContentCacheKeyProvider;

        public ThemeContentItemTemplatesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// The ids bind from repeated query parameters such as ?ids=a&amp;ids=b.
        /// </summary>
        [HttpDelete]
        [Route("api/v1/admin/themecontentitemtemplates/delete")]
        public virtual async Task<IHttpActionResult> DeleteRoute([FromUri] Guid[] ids)
        {
            return await this.Delete(ids);
        }
        
        /// <summary>
        /// The query stays unexecuted so the query attribute can apply OData options; an unknown
        /// template key gives an empty collection.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("ThemeContentItemTemplate", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var results = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(results);
        }

        /// <summary>
        /// A custom property linked to a different template matches nothing here, because both keys
        /// filter the same query.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("ThemeContentItemTemplate", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public async Task<IHttpActionResult> CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred, so a bad key string throws only when the database query below
            // is enumerated, after the CanEdit and NotFound checks.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            ThemeContentItemTemplate entity;

            // The comparison is case-insensitive, so "CustomProperties" and "customproperties"
            // both match; any other navigation name returns 501 without saving.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("ThemeContentItemTemplate", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    entity = query.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // Missing ids are silently skipped and ids already linked are not added twice,
                    // so the same request can be repeated with no extra effect.
                    var relatedPropertiesCustomProperties =
                        this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                    foreach (var relatedProperty in relatedPropertiesCustomProperties)
                    {
                        if (!entity.CustomProperties.Contains(relatedProperty))
                        {
                            entity.CustomProperties.Add(relatedProperty);
                        }
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // SaveAsync is reached only through the customproperties branch, so all links added
            // above are written together.
            await this.UnitOfWork.SaveAsync();

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public async Task<IHttpActionResult> DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("ThemeContentItemTemplate", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    var entity = query.Expand(x => x.CustomProperties).SingleOrDefault();
                    if (entity == null)
                    {
                        return this.NotFound();
                    }

                    // The matches are copied to a list first so that Remove does not change the
                    // collection while it is being enumerated. An id that is not linked to this
                    // template is simply ignored.
                    var relatedPropertiesCustomProperties = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                    foreach (var relatedProperty in relatedPropertiesCustomProperties)
                    {
                        entity.CustomProperties.Remove(relatedProperty);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            await this.UnitOfWork.SaveAsync();

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// This constructor is the one that supplies the cache key provider used by every write
        /// override below.
        /// </summary>
        public ThemeContentItemTemplatesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider, Lazy<IContentCacheKeyProvider> contentCacheKeyProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
        }

        /// <summary>
        /// Reset runs after the base call whatever result it produced, including error results; if
        /// the base call throws, Reset is skipped.
        /// </summary>
        public override IHttpActionResult Post(ThemeContentItemTemplate entity)
        {
            var fnValue = base.Post(entity);
            this.ContentCacheKeyProvider.Value.Reset();

            return fnValue;
        }

        /// <summary>
        /// The full replacement is applied by the base Put, and then the content cache keys are
        /// reset.
        /// </summary>
        public override IHttpActionResult Put(Guid key, Delta<ThemeContentItemTemplate> delta)
        {
            var fnValue = base.Put(key, delta);
            this.ContentCacheKeyProvider.Value.Reset();

            return fnValue;
        }

        /// <summary>
        /// As with Put, Reset follows the base partial update whatever its outcome.
        /// </summary>
        public override IHttpActionResult Patch(Guid key, Delta<ThemeContentItemTemplate> delta)
        {
            var fnValue = base.Patch(key, delta);
            this.ContentCacheKeyProvider.Value.Reset();

            return fnValue;
        }

        /// <summary>
        /// The single-key delete resets the cache keys once the base delete has returned.
        /// </summary>
        public override IHttpActionResult Delete(Guid key)
        {
            var fnValue = base.Delete(key);
            this.ContentCacheKeyProvider.Value.Reset();

            return fnValue;
        }

        /// <summary>
        /// A bulk delete calls Reset once for the whole id array, not once for each id.
        /// </summary>
        public override IHttpActionResult Delete(Guid[] ids)
        {
            var fnValue = base.Delete(ids);
            this.ContentCacheKeyProvider.Value.Reset();

            return fnValue;
        }
    }
}
