/*
 * Gives OData access to order history tax records, plus a bulk delete route and endpoints to list,
 * fetch, link and unlink the CustomProperty items attached to a record. The OrderHistoryTax
 * CustomProperties definition gates these endpoints: CanView for reads and CanEdit for link
 * changes, with 403 when refused. Writes load the tax record with its CustomProperties, edit that
 * collection and save once through UnitOfWork. Reads return queries built on Repository without
 * running them.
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

    [AdminApiAuthorization(typeof(OrderHistoryTax))]
    [ODataRoutePrefix("orderhistorytaxes")]
    public class OrderHistoryTaxesController : ODataBaseController<OrderHistoryTax>
    {
        public OrderHistoryTaxesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
        {
            // This delegates entirely to the base Delete, using the ids bound from the query
            // string.
            return this.Delete(ids);
        }

        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("OrderHistoryTax", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // If key matches no tax record, the result is simply empty. The permission check above
            // runs before any query is built.
            IQueryable<CustomProperty> propertyValues = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties);
            return this.Ok(propertyValues);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("OrderHistoryTax", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }

            // This returns at most one row: the property with custompropertyKey among those linked
            // to the record with key.
            IQueryable<CustomProperty> queryableCustomProperty = this.Repository.GetTable()
                .Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
            return this.Ok(SingleResult.Create(queryableCustomProperty));
        }

        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef(
            [FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Each element of the body must be a GUID string. Parsing is lazy and repeats every
            // time relatedKeys is enumerated.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            this.PreCreateRef(key, navigationProperty, relatedKeys);

            IQueryable<OrderHistoryTax> queryableEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            // ToLowerInvariant makes the comparison culture-independent and case-insensitive.
            // Unsupported navigation properties get 501 after PreCreateRef has already run.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("OrderHistoryTax", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                // Loading CustomProperties with the record is what lets Contains and Add work on
                // its current links. An unknown key ends with 404 and no save.
                OrderHistoryTax entity = queryableEntity.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }

                var customPropertyRepo = this.UnitOfWork.GetRepository<CustomProperty>();
                // Only keys that match existing CustomProperty rows are linked; the rest are
                // dropped without an error.
                var relatedEntities = customPropertyRepo.GetTable()
                    .Where(x => relatedKeys.Contains(x.Id));
                foreach (var relatedEntity in relatedEntities)
                {
                    // This prevents a second link to a property already attached to this record.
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

            // All additions are written in this single save, and PostCreateRef runs only after it
            // returns.
            this.UnitOfWork.Save();

            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef(
[FromODataUri] Guid key,
            string navigationProperty,
            [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // The keys are parsed the same lazy way as in CreateRef, but this method calls no
            // hooks.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            IQueryable<OrderHistoryTax> queryableEntity = this.Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("OrderHistoryTax", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }

                OrderHistoryTax entity = queryableEntity.Include(x => x.CustomProperties).SingleOrDefault();
                if (entity == null)
                {
                    return this.NotFound();
                }
                // Only links already on the record are candidates. ToList takes a copy so that
                // Remove can change the collection during the loop without breaking enumeration.
                var relatedEntities = entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                foreach (var relatedEntity in relatedEntities)
                {
                    entity.CustomProperties.Remove(relatedEntity);
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }

            // A body whose keys match no linked property still saves and returns 204.
            this.UnitOfWork.Save();

            return this.StatusCode(HttpStatusCode.NoContent);
        }
    }
}
