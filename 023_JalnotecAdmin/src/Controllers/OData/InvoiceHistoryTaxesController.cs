/*
 * Serves InvoiceHistoryTax records over OData, adding a bulk delete route and endpoints that read,
 * link and unlink entries of the CustomProperties collection. Reads require view permission on
 * that property and return queries scoped to the parent key; link changes require edit permission
 * and are written with one UnitOfWork.Save. CreateRef runs the inherited PreCreateRef before any
 * check and PostCreateRef only after saving, while DeleteRef calls neither hook. Navigation
 * properties other than CustomProperties return 501 without saving.
 */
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

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("invoicehistorytaxes")]
    [AdminApiAuthorization(typeof(InvoiceHistoryTax))]
    public class InvoiceHistoryTaxesController : ODataBaseController <InvoiceHistoryTax> 
    {
        public InvoiceHistoryTaxesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
            : base(unitOfWorkFactory, entityDefinitionProvider)
        {
        }
        /// <summary>
        /// DELETE on invoicehistorytaxes/delete takes the ids from the query string and hands them
        /// to the inherited Delete, whose result is returned unchanged.
        /// </summary>
        [HttpDelete]
        [ODataRoute("delete")]
        public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
        {
            return Delete(ids);
        }
        [SecureEnableQuery]
        public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
        {
            // Callers without view rights on CustomProperties get 403 before any query is built.
            if (!GetPropertyDefinition("InvoiceHistoryTax","CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }

            IQueryable<CustomProperty> results = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
            
            return Ok(results);
        }
        
        [SecureEnableQuery]
        [ODataRoute("({key})/customproperties({custompropertyKey})")]
        public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
        {
            if (!GetPropertyDefinition("InvoiceHistoryTax","CustomProperties").CanView)
            {
                return StatusCode(HttpStatusCode.Forbidden);
            }
            
            // The wrapped query keeps only the property with custompropertyKey under the tax with
            // key, so it yields no element when either key fails to match.
            return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
        }

        
        [AcceptVerbs("POST", "PUT")]
        public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            // Parsing is deferred; a malformed key string throws FormatException only when
            // relatedKeys is first enumerated, and a null body throws ArgumentNullException here.
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
            PreCreateRef(key, navigationProperty, relatedKeys);

            var singleResult = Repository.GetTable().Where(x => x.Id.Equals(key));

            // Both sides are lowered, so customproperties and CUSTOMPROPERTIES both take this
            // branch.
            if (navigationProperty.ToLowerInvariant() == "CustomProperties".ToLowerInvariant())
            {
                if (!GetPropertyDefinition("InvoiceHistoryTax","CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var baseResults = singleResult.Include(x => x.CustomProperties).SingleOrDefault();
                if (baseResults == null)
                {
                    return NotFound();
                }

                // Keys with no matching CustomProperty drop out of this query and are ignored
                // without an error.
                var relatedResults = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
                foreach(var relatedResult in relatedResults)
                {
                    if (!baseResults.CustomProperties.Contains(relatedResult))
                    {
                        baseResults.CustomProperties.Add(relatedResult);
                    }
                }
            }
            else
            {
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            // One Save writes all new links together, and PostCreateRef runs only after it
            // returns.
            UnitOfWork.Save();
            PostCreateRef(key, navigationProperty, relatedKeys);
            return StatusCode(HttpStatusCode.NoContent);
        }

        
        public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
        {
            IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);

            var singleResult = Repository.GetTable().Where(x => x.Id.Equals(key));

            if (navigationProperty.ToLowerInvariant() == "CustomProperties".ToLowerInvariant())
            {
                if (!GetPropertyDefinition("InvoiceHistoryTax","CustomProperties").CanEdit)
                {
                    return StatusCode(HttpStatusCode.Forbidden);
                }

                var baseResults = singleResult.Include(x => x.CustomProperties).SingleOrDefault();
                if (baseResults == null)
                {
                    return NotFound();
                }

                // The matches are copied with ToList before removal so the collection is not
                // changed while it is being enumerated; unlinked keys are skipped.
                foreach(var relatedResult in baseResults.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
                {
                    baseResults.CustomProperties.Remove(relatedResult);   
                }
                
            }
            else
            {
                return StatusCode(HttpStatusCode.NotImplemented);
            }

            UnitOfWork.Save();
            return StatusCode(HttpStatusCode.NoContent);
        }
	}
}
