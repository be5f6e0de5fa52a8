/*
 * Exposes PageStateContext entities through OData and manages their many-to-many link to
 * CustomProperty records. Reading the CustomProperties navigation needs its CanView flag, and
 * changing its links needs CanEdit; both are checked before any query runs. Link changes load the
 * parent with its collection included, add or remove matching entities in memory, then persist
 * everything with one UnitOfWork.Save call, and CreateRef also runs the base class's pre and post
 * hooks.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Http;
    using System.Web.Http.Results;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Admin.ODataExtensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;

    /// <summary>
    /// Routes resolve under "pagestatecontexts", and authorization is keyed on the PageStateContext
    /// entity type.
    /// </summary>
    [ODataRoutePrefix("pagestatecontexts")]
    [AdminApiAuthorization(typeof(PageStateContext))]
    public class PageStateContextsController : ODataBaseController<PageStateContext>
    {
        public PageStateContextsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Bulk delete at "pagestatecontexts/delete": ids come from the query string, and the base
        /// class Delete does the work.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        /// <summary>
        /// Returns the query unexecuted so the query attribute can apply OData options first; an
        /// unknown key gives an empty collection.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("PageStateContext", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(query);
        }

        /// <summary>
        /// Filters to the parent, then to the child inside its collection, so a custom property not
        /// linked to this context yields nothing.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("PageStateContext", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Deferred: Guid.Parse runs whenever relatedKeys is enumerated, so a malformed id
            // throws FormatException there, not on this line.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Runs before the navigation name, permission and parent are checked, so it is called
            // even for requests later answered 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // Lowercasing makes the match case-insensitive, e.g. "CustomProperties" matches.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("PageStateContext", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Include loads the existing links so the Contains check below can see them.
                var item = query.Include(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // Ids with no matching CustomProperty are skipped, and already-linked ones are not
                // added twice, so repeating a request changes nothing.
                foreach (var element in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!item.CustomProperties.Contains(element))
                    {
                        item.CustomProperties.Add(element);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // If the save throws, PostCreateRef is not reached.
            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlinks custom properties from a context without deleting them; unlike CreateRef, no
        /// hooks run.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("PageStateContext", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var item = query.Include(x => x.CustomProperties).SingleOrDefault();
                if (item == null)
                {
                    return this.NotFound();
                }

                // ToList snapshots the matches so the collection is not changed while the filter
                // enumerates it; ids that are not linked are ignored.
                foreach (var element in item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    item.CustomProperties.Remove(element);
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
