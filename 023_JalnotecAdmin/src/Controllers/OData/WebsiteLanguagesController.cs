/*
 * Serves WebsiteLanguage records over OData and manages their links to CustomProperty records. The
 * two read actions check the view right on the CustomProperties property definition, and the two
 * ref actions check the edit right. If the check fails, they return 403 before the language is
 * loaded. CreateRef and DeleteRef load the language with its CustomProperties, change that
 * collection in memory, and then commit everything with one UnitOfWork.Save.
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
    /// The class attribute authorizes against the entity type, while the CanView and CanEdit checks
    /// below apply per property.
    /// </summary>
    [ODataRoutePrefix("websitelanguages")]
    [AdminApiAuthorization(typeof(WebsiteLanguage))]
    public class WebsiteLanguagesController : ODataBaseController<WebsiteLanguage>
    {
        public WebsiteLanguagesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
        
        /// <summary>
        /// Bulk delete at websitelanguages/delete takes its ids from the query string and is
        /// handled by the base Delete.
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
            if (!this.GetPropertyDefinition("WebsiteLanguage", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            
            // SelectMany flattens the properties of the matching language, so an unknown key gives
            // an empty collection rather than a 404. The query is returned unexecuted and runs
            // when the response is written.
            IQueryable<CustomProperty> queryable = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            return this.Ok(queryable);
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!this.GetPropertyDefinition("WebsiteLanguage", "CustomProperties").CanView)
            {
                return this.StatusCode(HttpStatusCode.Forbidden);
            }
            
            // The parent key and the property key must both match, so a property linked to another
            // language is not returned here.
            return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }
        
        [HttpPost]
        [HttpPut]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Select is lazy, so each key is parsed only when the sequence is enumerated, and
            // again on every enumeration. A malformed string throws FormatException at that point.
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            // This hook runs before the navigation name and the permission are checked, so it is
            // called even when the request later ends with 403, 404 or 501.
            this.PreCreateRef(key, navigationProperty, relatedKeys);
            var iquerable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            // The match ignores case, so "CustomProperties" and "customproperties" both take this
            // branch. Any other name returns 501 and nothing is saved.
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("WebsiteLanguage", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                
                // Include loads the existing links so that Contains below can compare against
                // them. SingleOrDefault throws if more than one row has the key.
                var websiteLanguage = iquerable.Include(x => x.CustomProperties).SingleOrDefault();
                if (websiteLanguage == null)
                {
                    return this.NotFound();
                }
                
                // Ids with no matching row are skipped silently. Because the rows come from the
                // table, a key listed twice still yields one row.
                var range = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach (var item in range)
                {
                    // Skipping properties that are already linked keeps a repeated CreateRef from
                    // adding the same link twice.
                    if (!websiteLanguage.CustomProperties.Contains(item))
                    {
                        websiteLanguage.CustomProperties.Add(item);
                    }
                }
            }
            else
            {
                return this.StatusCode(HttpStatusCode.NotImplemented);
            }
            
            this.UnitOfWork.Save();
            // PostCreateRef is reached only when Save returns without throwing.
            this.PostCreateRef(key, navigationProperty, relatedKeys);
            return this.StatusCode(HttpStatusCode.NoContent);
        }
        
        /// <summary>
        /// Removes links without deleting the CustomProperty rows. Unlike CreateRef, it calls no
        /// pre or post hook.
        /// </summary>
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            var iquerable = this.Repository.GetTable().Where(x => x.Id.Equals(key));
            if (navigationProperty.ToLowerInvariant() == "customproperties")
            {
                if (!this.GetPropertyDefinition("WebsiteLanguage", "CustomProperties").CanEdit)
                {
                    return this.StatusCode(HttpStatusCode.Forbidden);
                }
                
                var websiteLanguage = iquerable.Include(x => x.CustomProperties).SingleOrDefault();
                if (websiteLanguage == null)
                {
                    return this.NotFound();
                }
                
                // ToList takes a snapshot first, because removing items while enumerating the live
                // collection would change the collection being iterated. Ids that are not linked
                // are ignored.
                var linkedCustomProperties = websiteLanguage.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
                foreach (var item in linkedCustomProperties)
                {
                    websiteLanguage.CustomProperties.Remove(item);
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
