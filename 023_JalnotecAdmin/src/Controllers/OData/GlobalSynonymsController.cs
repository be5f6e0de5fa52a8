/*
 * Serves an OData endpoint for GlobalSynonym entities. On top of the base controller it adds a
 * bulk delete by a list of ids, plus read, link and unlink actions for the CustomProperties
 * navigation collection. Each custom-property action first looks up the GlobalSynonym
 * CustomProperties property definition and returns 403 when the caller lacks the view or edit
 * right. Reads return unexecuted queries so the query attribute can apply OData options to them.
 * Link and unlink load the synonym with its collection, change it in memory and persist through
 * UnitOfWork.Save.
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

    [ODataRoutePrefix("globalsynonyms")]
    [AdminApiAuthorization(typeof(GlobalSynonym))]
    public class GlobalSynonymsController : ODataBaseController<GlobalSynonym>
    {
        public GlobalSynonymsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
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
            if (!this.GetPropertyDefinition("GlobalSynonym", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // An unknown key gives an empty collection, not 404. The query is still unexecuted, so
            // OData options such as $filter or $top are composed onto it before it runs.
            var obj = Repository.GetTable().Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties);

            return this.Ok(obj);
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("GlobalSynonym", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            // At most one property matches, and SingleResult makes the result serialize as one
            // entity rather than as a collection.
            var obj = Repository.GetTable().Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));

            return this.Ok(SingleResult.Create(obj));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is lazy: Guid.Parse runs each time the sequence is enumerated, in the query
            // below and possibly in the hooks. A malformed string therefore throws FormatException
            // there, not here.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var obj = Repository.GetTable().Where(x => x.Id.Equals(key));
            // The name is compared lower-cased, so "CustomProperties" also matches; any other name
            // gives 501, after PreCreateRef has already run.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("GlobalSynonym", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
            
                // Include loads the existing links so that the duplicate check and Add work on the
                // full collection.
                var entity = obj.Include(x => x.CustomProperties).SingleOrDefault();

                if (entity == null)
                {
                    return this.NotFound();
                }

                // Keys with no matching CustomProperty are skipped without error.
                var relatedEntites = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var relatedEntity in relatedEntites)
                {
                    // Skips properties that are already linked, so repeating the same request
                    // leaves the collection unchanged.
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

            // Saving before PostCreateRef means the hook runs after the new links are persisted.
            this.UnitOfWork.Save();
            PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // This uses the same lazy parsing as CreateRef, but this path calls no pre or post
            // hooks.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var obj = Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("GlobalSynonym", "CustomProperties").CanEdit)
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
        
    }
}
