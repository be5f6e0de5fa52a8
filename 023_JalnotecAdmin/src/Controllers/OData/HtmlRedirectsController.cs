/*
 * Serves an OData endpoint for HtmlRedirect entities: a bulk delete by a list of ids, reads of the
 * CustomProperties collection, and link and unlink of custom properties. Each custom-property
 * action is guarded by the HtmlRedirect CustomProperties view or edit right. It also overrides the
 * base create, patch, put and delete hooks so that each of them removes the
 * "HtmlRedirectDictionary" cache entry before calling the base hook. Link and unlink only save
 * through the unit of work and do not call ClearCache. Every custom-property action returns 403
 * when the right is missing and 501 for any navigation name other than customproperties.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;
    using Jalnotec.Core.Interfaces.Plugins.Caching;

    [ODataRoutePrefix("htmlredirects")]
    [AdminApiAuthorization(typeof(HtmlRedirect))]
    public class HtmlRedirectsController : ODataBaseController<HtmlRedirect>
    {
        /// <summary>
        /// Assigned only by the constructor that takes an ICacheManager, and read by ClearCache.
        /// </summary>
        protected readonly ICacheManager CacheManager;
        public HtmlRedirectsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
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
            if (!this.GetPropertyDefinition("HtmlRedirect", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // An unknown key gives an empty collection, not 404. The query stays unexecuted, so
            // OData options such as $filter or $top are composed onto it first.
            var obj = Repository.GetTable().Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties);

            return this.Ok(obj);
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("HtmlRedirect", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // At most one property matches, and SingleResult makes the response a single entity
            // rather than a collection.
            var obj = Repository.GetTable().Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));

            return this.Ok(SingleResult.Create(obj));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is lazy: Guid.Parse runs on each enumeration, in the query below and
            // possibly in the hooks. A malformed string throws FormatException at that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var obj = Repository.GetTable().Where(x => x.Id.Equals(key));
            // The name is compared lower-cased, so "CustomProperties" also matches; other names
            // give 501 after PreCreateRef has already run.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("HtmlRedirect", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
            
                // Include loads the current links so the duplicate check and Add see the whole
                // collection.
                var entity = obj.Include(x => x.CustomProperties).SingleOrDefault();

                if (entity == null)
                {
                    return this.NotFound();
                }

                // Requested keys that match no CustomProperty are dropped without error.
                var relatedEntites = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var relatedEntity in relatedEntites)
                {
                    // Properties that are already linked are not added again, so a repeated
                    // request changes nothing.
                    if (!entity.CustomProperties.Contains(relatedEntity))
                    {
                        entity.CustomProperties.Add(relatedEntity);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Saving first means PostCreateRef sees the persisted links.
            this.UnitOfWork.Save();
            PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is lazy, as in CreateRef, and this path runs no hooks.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var obj = Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("HtmlRedirect", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var entity = obj.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first, because removing from the collection while
                // enumerating it would throw; keys that are not linked are ignored.
                foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    entity.CustomProperties.Remove(relatedEntity);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Stores the cache manager that the Post hooks reach through ClearCache.
        /// </summary>
        public HtmlRedirectsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider, ICacheManager cacheManager)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
            this.CacheManager = cacheManager;
        }

        protected override void PostPost(HtmlRedirect entity)
        {
            // Each Post hook clears the cache first and then defers to the base implementation, so
            // the base behaviour is kept.
            this.ClearCache();
            base.PostPost(entity);
        }

        protected override void PostPatch(Delta<HtmlRedirect> delta, HtmlRedirect entity)
        {
            this.ClearCache();
            base.PostPatch(delta, entity);
        }

        protected override void PostPut(Delta<HtmlRedirect> delta, HtmlRedirect entity)
        {
            this.ClearCache();
            base.PostPut(delta, entity);
        }

        protected override void PostDelete(HtmlRedirect entity)
        {
            this.ClearCache();
            base.PostDelete(entity);
        }

        /// <summary>
        /// The whole entry under this key is removed rather than updated, so any change to a
        /// redirect simply discards it.
        /// </summary>
        private void ClearCache()
        {
            this.CacheManager.Remove("HtmlRedirectDictionary");
        }
    }
}
