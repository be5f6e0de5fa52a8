/*
 * Exposes Page entities through OData and manages two many-to-many links on each page,
 * PageVersions and CustomProperties. Each navigation read checks that property's CanView flag, and
 * each link change checks its CanEdit flag before touching data. CreateRef and DeleteRef pick the
 * collection with a switch on the lowercased navigation name. They load the page with only that
 * collection included, add or remove matching entities in memory and save once through the
 * UnitOfWork. CreateRef also runs the base class pre and post hooks, and any other navigation name
 * gets 501.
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
    /// Routes resolve under "pages", and authorization is keyed on the Page entity type.
    /// </summary>
    [ODataRoutePrefix("pages")]
    [AdminApiAuthorization(typeof(Page))]
    public class PagesController : ODataBaseController<Page>
    {
        public PagesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Bulk delete at "pages/delete": ids come from the query string and the base class Delete
        /// does the work.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        /// <summary>
        /// Returns the query unexecuted so OData options apply before it runs; an unknown page key
        /// gives an empty collection.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetPageVersions([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("Page", "PageVersions").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.PageVersions);
            return this.Ok(query);
        }

        /// <summary>
        /// The version must belong to this page: a version that exists under another page yields
        /// nothing.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/pageversions({pageversionKey})")]
        public IHttpActionResult GetPageVersion(Guid key, Guid pageversionKey)
        {
            if (!this.GetPropertyDefinition("Page", "PageVersions").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.PageVersions.Where(p => p.Id == pageversionKey))));
        }

        /// <summary>
        /// Custom properties are gated by their own permission, separate from PageVersions.
        /// </summary>
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("Page", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            var query = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(query);
        }

        /// <summary>
        /// Same parent-then-child filter as for versions, so an unlinked custom property yields
        /// nothing.
        /// </summary>
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("Page", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        /// <summary>
        /// POST and PUT both only add links; existing links missing from the body are kept.
        /// </summary>
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Deferred: Guid.Parse runs whenever relatedKeys is enumerated, so a malformed id
            // throws FormatException there.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Called before the navigation name, permission and page are checked, so it runs even
            // for requests later answered 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // Declared outside the switch so each case can assign it.
            Page item;

            // Lowercasing makes the name match case-insensitive, e.g. "PageVersions" selects the
            // first case.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "pageversions":
                    if (!this.GetPropertyDefinition("Page", "PageVersions").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Only PageVersions is included, so only that collection is loaded for the
                    // Contains check below.
                    item = query.Include(x => x.PageVersions).SingleOrDefault();
                    if (item == null)
                    {
                        return this.NotFound();
                    }

                    // Ids with no matching PageVersion are skipped, and versions already linked
                    // are not added again.
                    foreach (var element in this.UnitOfWork.GetRepository<PageVersion>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!item.PageVersions.Contains(element))
                        {
                            item.PageVersions.Add(element);
                        }
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("Page", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    // Loads only CustomProperties, the one collection this case changes.
                    item = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (item == null)
                    {
                        return this.NotFound();
                    }

                    foreach (var element in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!item.CustomProperties.Contains(element))
                        {
                            item.CustomProperties.Add(element);
                        }
                    }

                    break;
                // Unknown names return before any change or save.
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // One save covers every link added above; PostCreateRef runs only if it succeeds.
            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Unlinks versions or custom properties from a page without deleting those entities; no
        /// hooks run here.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            Page item;

            switch (navigationProperty.ToLowerInvariant())
            {
                case "pageversions":
                    if (!this.GetPropertyDefinition("Page", "PageVersions").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.PageVersions).SingleOrDefault();
                    if (item == null)
                    {
                        return this.NotFound();
                    }

                    // ToList snapshots the matches so removal does not change the collection while
                    // the filter enumerates it; unlinked ids are ignored.
                    foreach (var element in item.PageVersions.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.PageVersions.Remove(element);
                    }

                    break;
                case "customproperties":
                    if (!this.GetPropertyDefinition("Page", "CustomProperties").CanEdit)
                    {
                        return this.StatusCode(HttpStatusCode.Forbidden);
                    }

                    item = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (item == null)
                    {
                        return this.NotFound();
                    }

                    // Same snapshot for custom properties; ids not linked to this page are
                    // ignored.
                    foreach (var element in item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                    {
                        item.CustomProperties.Remove(element);
                    }

                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Persists the removals in one save and answers 204.
            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
