/*
 * Exposes OData endpoints for order promotion codes that read, link and unlink their custom
 * properties, using the base controller's repository and unit of work. Each read first checks the
 * CustomProperties view permission, and each link change checks the edit permission before
 * touching data. CreateRef and DeleteRef load the code with its CustomProperties, change that
 * collection in memory and persist it with one UnitOfWork.Save, so any early return leaves the
 * store unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("orderpromotioncodes")]
    [Jalnotec.Admin.Attributes.AdminApiAuthorization(typeof(OrderPromotionCode))]
    public class OrderPromotionCodesController : ODataBaseController<OrderPromotionCode>
    {
        public OrderPromotionCodesController(
            IUnitOfWorkFactory unitOfWorkFactory,
            Lazy<IEntityDefinitionProvider> entityDefinitionProvider
        ) : base(unitOfWorkFactory, entityDefinitionProvider) { }

        /// <summary>
        /// Bulk delete that binds the ids from the query string and passes them to the base Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
        {
            if (!this.GetPropertyDefinition("OrderPromotionCode", "CustomProperties").CanView)
                return this.StatusCode(HttpStatusCode.Forbidden);

            // An unknown key gives an empty collection rather than a not-found result, because the
            // filter simply matches no row.
            var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(result);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(System.Guid key, System.Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("OrderPromotionCode", "CustomProperties").CanView)
                return this.StatusCode(HttpStatusCode.Forbidden);

            // Filters the parent by key and its custom property by id, then wraps the query as a
            // single-entity result even when nothing matches.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is deferred, so the strings are parsed only when relatedKeys is enumerated. A
            // malformed value throws FormatException at that point, and each enumeration parses
            // the strings again.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // Runs before the permission and existence checks below, so it is called even for
            // requests that end in 403, 404 or 501.
            PreCreateRef(key, navigationProperty, relatedKeys);

            var query = Repository.GetTable().Where(x => x.Id.Equals(key));
            // Lower-casing makes the navigation name case-insensitive: "CustomProperties" and
            // "customproperties" both reach the first case.
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("OrderPromotionCode", "CustomProperties").CanEdit)
                        return this.StatusCode(HttpStatusCode.Forbidden);

                    // SingleOrDefault yields null for an unknown key, which becomes 404, and
                    // throws if more than one row matched.
                    var orderPromotionCode = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (orderPromotionCode == null)
                        return this.NotFound();
            
                    // Keys with no matching CustomProperty are skipped silently. The Contains
                    // check stops an already linked property from being added twice.
                    foreach (var relatedEntity in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
                    {
                        if (!orderPromotionCode.CustomProperties.Contains(relatedEntity))
                            orderPromotionCode.CustomProperties.Add(relatedEntity);
                    }
                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // Reached only from the customproperties case, because every other path returns first.
            UnitOfWork.Save();
            PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Unlike CreateRef, this method calls no pre or post hook around the change.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var query = Repository.GetTable().Where(x => x.Id.Equals(key));
            switch (navigationProperty.ToLowerInvariant())
            {
                case "customproperties":
                    if (!this.GetPropertyDefinition("OrderPromotionCode", "CustomProperties").CanEdit)
                        return this.StatusCode(HttpStatusCode.Forbidden);

                    var orderPromotionCode = query.Include(x => x.CustomProperties).SingleOrDefault();
                    if (orderPromotionCode == null)
                        return this.NotFound();
            
                    // ToList copies the matches first, because removing from the collection while
                    // enumerating it would throw. Keys that are not currently linked are ignored.
                    foreach (var relatedEntity in orderPromotionCode.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                        orderPromotionCode.CustomProperties.Remove(relatedEntity);
                    break;
                default:
                    return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();
            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
