/*
 * Serves the OData admin endpoints for PunchOutSessionAccess records under the
 * punchoutsessionaccesses prefix. On top of the generic base controller it adds a bulk delete
 * route and reading and linking of the CustomProperties navigation. Reads check the CanView flag
 * of the CustomProperties property definition and writes check CanEdit, answering 403 when the
 * flag is off. Link changes load the parent together with its collection, change that collection
 * in memory and persist everything through one UnitOfWork.Save call.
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
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;

    using IQueryableExtensions = Jalnotec.Data.Extensions.QueryableExtensions;
    using Microsoft.AspNet.OData.Routing;

    [ODataRoutePrefix("punchoutsessionaccesses")]
    [AdminApiAuthorization(typeof(PunchOutSessionAccess))]
    public class PunchOutSessionAccessesController : ODataBaseController<PunchOutSessionAccess>
    {
        /// <summary>
        /// Both dependencies go straight to the base controller, which supplies the Repository and
        /// UnitOfWork used below; nothing is stored here.
        /// </summary>
        public PunchOutSessionAccessesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            // The ids are bound from the query string because of FromUri, and the removal itself
            // is left to the base Delete.
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([Microsoft.AspNet.OData.FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("PunchOutSessionAccess", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // An unknown key does not give a 404 here; the query simply yields an empty
            // collection. It is returned as a query rather than a list, so it runs only when the
            // response is written.
            var records = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);

            return this.Ok(records);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("PunchOutSessionAccess", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // Both keys must match, so a property that exists but is linked to another record
            // gives an empty SingleResult.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties).Where(p => p.Id == custompropertyKey)));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([Microsoft.AspNet.OData.FromODataUri] Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so Guid.Parse throws FormatException for a malformed key only when
            // relatedKeys is first enumerated, and it parses again on every later enumeration. A
            // null body makes Select throw ArgumentNullException at once.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            // This hook runs before the navigation name is checked, before the CanEdit permission
            // is checked and before the parent is loaded.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var records = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // The comparison ignores case through ToLowerInvariant, so "CustomProperties" and
            // "customproperties" both match. Every other navigation name answers 501.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("PunchOutSessionAccess", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Include loads the collection with the parent so that the Contains test below
                // sees the links that already exist. SingleOrDefault gives null for a missing key,
                // which is answered with 404.
                var parent = IQueryableExtensions.Include(records, x => x.CustomProperties).SingleOrDefault();
                if (parent == null)
                {
                    return this.NotFound();
                }

                // Keys with no matching CustomProperty are skipped without error. The Contains
                // test stops an already linked child from being added twice: with keys {A, B} and
                // A already linked, only B is added.
                foreach (var child in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                {
                    if (!parent.CustomProperties.Contains(child))
                    {
                        parent.CustomProperties.Add(child);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Changes stay in memory until this single save, and PostCreateRef runs only after the
            // save returns.
            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Does the reverse of CreateRef to unlink properties, without calling the pre and post
        /// hooks.
        /// </summary>
        public IHttpActionResult DeleteRef([Microsoft.AspNet.OData.FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var records = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("PunchOutSessionAccess", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                var parent = IQueryableExtensions.Include(records, x => x.CustomProperties).SingleOrDefault();
                if (parent == null)
                {
                    return this.NotFound();
                }

                // ToList copies the matches first, because removing items from the collection that
                // is being enumerated would break the loop. Keys that are not currently linked are
                // ignored.
                foreach (var child in parent.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    parent.CustomProperties.Remove(child);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // A request that names no linked keys still saves and answers 204.
            this.UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
