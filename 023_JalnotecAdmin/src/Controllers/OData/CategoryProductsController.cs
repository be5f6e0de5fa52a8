/*
 * Serves the custom properties linked to a CategoryProduct over OData. Callers can list them,
 * fetch one by key, link or unlink properties by key, and bulk-delete products. Each
 * custom-property action checks the "CustomProperties" definition of "CategoryProduct" first:
 * reads need view rights and link changes need edit rights, otherwise the answer is 403. Link
 * changes load the product with its CustomProperties collection, change that collection in memory,
 * commit with one UnitOfWork.Save and answer 204.
 */
using System;
using System.Linq;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("categoryproducts")]
    [AdminApiAuthorization(typeof(CategoryProduct))]
    public class CategoryProductsController : ODataBaseController<CategoryProduct>
    {

        public CategoryProductsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }

        /// <summary>
        /// Bulk delete on the "delete" route. The ids are read from the query string and passed as
        /// they are to the base Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }
		
		                                        
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties(
            [FromODataUri] System.Guid key)
        {
            if (!this.GetPropertyDefinition("CategoryProduct", "CustomProperties").CanView)
            {
                return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // The query is returned unexecuted. A key that matches no product yields an empty list
            // rather than 404.
            var item = this.Repository.GetTable()
                .Where(o => o.Id == key)
                .SelectMany(o => o.CustomProperties);

            return this.Ok(item);
        }

        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(
            System.Guid key,
            System.Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("CategoryProduct", "CustomProperties").CanView)
            {
                return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
            }

            // The query matches at most one property, and only among those linked to this product.
            // A property linked only to another product does not match.
            return this.Ok(SingleResult.Create(this.Repository.GetTable()
                .Where(o => o.Id == key)                
                    .SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

                                                            [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef(
            [FromODataUri] System.Guid key,
            string navigationProperty,
            [FromBody] System.Collections.Generic.IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy. A null body throws immediately, but a malformed string throws
            // FormatException only on first enumeration of relatedKeys, and it is re-parsed on
            // every enumeration.
            System.Collections.Generic.IEnumerable<System.Guid> relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);
            // This is called before the navigation name and the edit right are checked, so it also
            // runs for requests later answered 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);

            var items = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // The comparison ignores case. Only this one navigation property is supported, and
            // every other name returns 501.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
{
    if (!this.GetPropertyDefinition("CategoryProduct", "CustomProperties").CanEdit)
    {
        return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
    }

    // Include brings in the current links that the Contains check below relies on. Null means no
    // product has this key.
    var entityToUpdate = items.Include(x => x.CustomProperties).SingleOrDefault();
    if (entityToUpdate == null)
    {
        return this.NotFound();
    }

    // Keys with no matching CustomProperty row are silently skipped.
    var relatedEntities = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
    foreach (var element in relatedEntities)
    {
        // Already-linked properties are passed over so nothing is linked twice. For example,
        // posting {A, B} when A is linked adds only B.
        if (entityToUpdate.CustomProperties.Contains(element))
        {
            continue;
        }

        entityToUpdate.CustomProperties.Add(element);
    }
}
else
{
    return this.StatusCode(System.Net.HttpStatusCode.NotImplemented);
}

            // All added links are committed in one save. PostCreateRef fires only after the save
            // returns.
            this.UnitOfWork.Save();
            
            this.PostCreateRef(key, navigationProperty, relatedKeys);

            return this.StatusCode(System.Net.HttpStatusCode.NoContent);
        }

        public IHttpActionResult DeleteRef(
            [FromODataUri] System.Guid key,
            string navigationProperty,
            [FromBody] System.Collections.Generic.IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred as in CreateRef, and no pre or post hook is called on this path.
            System.Collections.Generic.IEnumerable<System.Guid> relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);
            var items = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
{
    if (!this.GetPropertyDefinition("CategoryProduct", "CustomProperties").CanEdit)
    {
        return this.StatusCode(System.Net.HttpStatusCode.Forbidden);
    }

    var entityToUpdate = items.Include(x => x.CustomProperties).SingleOrDefault();
    if (entityToUpdate == null)
    {
        return this.NotFound();
    }

    // ToList snapshots the matches, since removing from the collection while iterating it would
    // throw. Keys that are not linked are ignored.
    foreach (var element in entityToUpdate.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
    {
        entityToUpdate.CustomProperties.Remove(element);
    }
}
else
{
    return this.StatusCode(System.Net.HttpStatusCode.NotImplemented);
}

            // Changes reach storage only here. An empty key list still saves and returns 204.
            this.UnitOfWork.Save();

            return this.StatusCode(System.Net.HttpStatusCode.NoContent);
        }        

    }
}
