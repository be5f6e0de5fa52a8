/*
 * Serves WebsiteProductCrossSell records over OData and manages their links to CustomProperty
 * records. Each custom-property action first asks the WebsiteProductCrossSell/CustomProperties
 * property definition for permission: reading needs CanView and linking or unlinking needs
 * CanEdit. A denied request gets 403. CreateRef and DeleteRef work on the cross-sell's
 * CustomProperties collection, which is loaded through Include. They edit that collection in
 * memory and persist it with one Save on the shared UnitOfWork.
 */
namespace Jalnotec.Admin.Controllers.OData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Web.Http;
    
    using Jalnotec.Admin.ODataExtensions;
    using Microsoft.AspNet.OData;
    using Microsoft.AspNet.OData.Routing;
    using Jalnotec.Admin.Attributes;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Entities;
    
    /// <summary>
    /// The routes sit under websiteproductcrosssells. The type-level attribute handles entity
    /// authorization, separately from the property-level checks below.
    /// </summary>
    [ODataRoutePrefix("websiteproductcrosssells")]
    [AdminApiAuthorization(typeof(WebsiteProductCrossSell))]
    public class WebsiteProductCrossSellsController : ODataBaseController<WebsiteProductCrossSell>
    {
        public WebsiteProductCrossSellsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
        
        /// <summary>
        /// DELETE to the delete route hands the id array, bound from the URI, to the inherited
        /// Delete.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return this.Delete(ids);
        }
        
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            if (!this.GetPropertyDefinition("WebsiteProductCrossSell", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            
            // An unknown key yields an empty set instead of a 404, because SelectMany simply has
            // no parent rows to flatten. The query is not run until the response is serialized.
            IQueryable<CustomProperty> queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("WebsiteProductCrossSell", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            
            // A property is found only if it is linked to the given cross-sell, since the filter
            // on key is applied before the filter on custompropertyKey.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }
        
        [HttpPost]
        [HttpPut]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred, so a bad GUID string raises FormatException only when
            // relatedKeys is first enumerated. That may happen inside PreCreateRef or in the query
            // below.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // The pre hook runs before any check, so it also runs for requests that end in 403,
            // 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var iquerable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // Only customproperties is handled, compared without regard to case. Every other
            // navigation property returns 501 without a Save.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("WebsiteProductCrossSell", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                
                // The existing links are loaded eagerly so the Contains test below sees them. If
                // several rows share the key, SingleOrDefault throws rather than returning null.
                var websiteProductCrossSell = iquerable.Include(x => x.CustomProperties).SingleOrDefault();
                if (websiteProductCrossSell == null)
                {
                    return this.NotFound();
                }
                
                // The requested ids are matched against the CustomProperty table, so unknown ids
                // add nothing and repeated ids produce one row.
                var range = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var item in range)
                {
                    // Properties already linked are skipped, which makes CreateRef idempotent for
                    // keys already present.
                    if (!websiteProductCrossSell.CustomProperties.Contains(item))
                    {
                        websiteProductCrossSell.CustomProperties.Add(item);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }
            
            this.UnitOfWork.Save();
            // The post hook follows a successful Save and receives the same lazy key sequence, so
            // the keys are parsed again there.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }
        
        /// <summary>
        /// Unlinks the given properties from the cross-sell. The CustomProperty rows themselves are
        /// left in place, and no pre or post hook is called.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var iquerable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("WebsiteProductCrossSell", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                
                var websiteProductCrossSell = iquerable.Include(x => x.CustomProperties).SingleOrDefault();
                if (websiteProductCrossSell == null)
                {
                    return this.NotFound();
                }
                
                // The matching links are copied into a list first, so that Remove does not change
                // the collection being enumerated. Keys that are not linked are ignored.
                var linkedCustomProperties = websiteProductCrossSell.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                foreach (var item in linkedCustomProperties)
                {
                    websiteProductCrossSell.CustomProperties.Remove(item);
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
