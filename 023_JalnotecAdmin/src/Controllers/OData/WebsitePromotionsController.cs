/*
 * Serves WebsitePromotion records over OData and manages their links to CustomProperty records.
 * Access is checked on the CustomProperties property of WebsitePromotion: CanView for the two GET
 * actions and CanEdit for the two ref actions. Either check returns 403 before the promotion is
 * loaded. CreateRef and DeleteRef include the promotion's CustomProperties, add or remove entries
 * in that collection, and commit the change with a single UnitOfWork.Save.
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
    /// The route prefix is websitepromotions. Access to the entity type is governed by the class
    /// attribute, and property rights are checked inside each action.
    /// </summary>
    [ODataRoutePrefix("websitepromotions")]
    [AdminApiAuthorization(typeof(WebsitePromotion))]
    public class WebsitePromotionsController : ODataBaseController<WebsitePromotion>
    {
        public WebsitePromotionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
        
        /// <summary>
        /// The inherited Delete receives every id passed in the query string of the delete route.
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
            if (!this.GetPropertyDefinition("WebsitePromotion", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            
            // Filtering by key and then flattening means a missing promotion returns an empty
            // list, not 404. The IQueryable is enumerated only when the response is written.
            IQueryable<CustomProperty> queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("WebsitePromotion", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            
            // Both the promotion key and the custom-property key filter the query, and
            // SingleResult wraps the zero-or-one match.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }
        
        [HttpPost]
        [HttpPut]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // The strings are parsed lazily and re-parsed on each enumeration. An invalid GUID
            // throws FormatException wherever the sequence is first read.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // This hook is called before the navigation and permission checks, so it runs even for
            // requests rejected below.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var iquerable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // Only a case-insensitive customproperties is supported, and anything else returns 501
            // with no Save.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("WebsitePromotion", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                
                // Include brings in the current links so the Contains check can see them.
                // SingleOrDefault returns null for a missing key and throws if the key matches
                // more than one row.
                var websitePromotion = iquerable.Include(x => x.CustomProperties).SingleOrDefault();
                if (websitePromotion == null)
                {
                    return this.NotFound();
                }
                
                // Only ids that exist as CustomProperty rows are linked. Missing ids are dropped
                // silently, and duplicate ids match the same row once.
                var range = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var item in range)
                {
                    // Links that already exist are left alone rather than added again.
                    if (!websitePromotion.CustomProperties.Contains(item))
                    {
                        websitePromotion.CustomProperties.Add(item);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }
            
            // All additions are persisted together here. PostCreateRef then runs only if the Save
            // did not throw.
            this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }
        
        /// <summary>
        /// Detaches the given properties from the promotion without deleting them, and does so
        /// without the pre and post hooks that CreateRef uses.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var iquerable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("WebsitePromotion", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                
                var websitePromotion = iquerable.Include(x => x.CustomProperties).SingleOrDefault();
                if (websitePromotion == null)
                {
                    return this.NotFound();
                }
                
                // The links to remove are collected into a list first, because removing them while
                // iterating CustomProperties itself would change the collection being enumerated.
                // Keys that are not currently linked have no effect.
                var linkedCustomProperties = websitePromotion.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                foreach (var item in linkedCustomProperties)
                {
                    websitePromotion.CustomProperties.Remove(item);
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
