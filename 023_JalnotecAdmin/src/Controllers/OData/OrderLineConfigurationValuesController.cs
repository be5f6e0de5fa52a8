/*
 * Serves OrderLineConfigurationValue over OData, adding bulk delete and access to its
 * CustomProperties collection. Every custom-property endpoint first reads the CustomProperties
 * property definition and returns 403 when CanView or CanEdit is false. CreateRef and DeleteRef
 * parse the body strings as Guids and accept only the "customproperties" navigation, matched
 * case-insensitively. Any other navigation gets 501. After changing the loaded collection, both
 * save the unit of work and answer 204, and CreateRef wraps its work in the base Pre/PostCreateRef
 * hooks.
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
	[ODataRoutePrefix("orderlineconfigurationvalues")]
	[AdminApiAuthorization(typeof(OrderLineConfigurationValue))]
	public class OrderLineConfigurationValuesController : ODataBaseController<OrderLineConfigurationValue>
	{
		public OrderLineConfigurationValuesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			// Forwards the ids bound from the query string to the base Delete.
			return Delete(ids);
		}
		
		// GET /api/orderlineconfigurationvalues({key})/customproperties
		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			var property = GetPropertyDefinition("OrderLineConfigurationValue", "CustomProperties");
			if (!property.CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}
			
			// Filtering by key and flattening to the collection gives an empty result, not 404,
			// for an unknown key.
			var result = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties);
			return Ok(result);
		}
		
		// GET /api/orderlineconfigurationvalues({key})/customproperties({custompropertyKey})
		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			var property = GetPropertyDefinition("OrderLineConfigurationValue", "CustomProperties");			
			if (!property.CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}
			
			var result = Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			// SingleResult marks the response as one entity rather than a collection.
			return Ok(SingleResult.Create(result));
		}
		
		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Select is deferred, so Guid.Parse runs whenever relatedKeys is enumerated, and a
			// malformed string throws at that point rather than here.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// The hook runs before the navigation and permission checks, so it is called even when
			// the request ends in 403, 404 or 501.
			PreCreateRef(key, navigationProperty, relatedKeys);
			
			var all = Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var property = GetPropertyDefinition("OrderLineConfigurationValue", "CustomProperties");
				if (!property.CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}
			
				// Expand loads CustomProperties with the item, and SingleOrDefault throws if more
				// than one row matches the key.
				var item = all.Expand(x => x.CustomProperties).SingleOrDefault();
				if (item == null)
				{
					return NotFound();
				}
				
				// Keys with no matching CustomProperty are ignored, and already linked ones are
				// skipped. For example, posting A and B when A is linked adds only B.
				var itemsToAdd = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
				foreach (var itemToAdd in itemsToAdd)
				{
					if (!item.CustomProperties.Contains(itemToAdd))
					{
						item.CustomProperties.Add(itemToAdd);
					}
				}
			}
			else
			{
				return StatusCode(HttpStatusCode.NotImplemented);
			}
			
			UnitOfWork.Save();
			// Only reached after a successful save.
			PostCreateRef(key, navigationProperty, relatedKeys);
			return StatusCode(HttpStatusCode.NoContent);
		}
		
		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var all = Repository.GetTable().Where(x => x.Id.Equals(key));
			if(navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var property = GetPropertyDefinition("OrderLineConfigurationValue", "CustomProperties");
				if (!property.CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}
			
				var item = all.Expand(x => x.CustomProperties).SingleOrDefault();
				if (item == null)
				{
					return NotFound();
				}
				
				// ToList fixes the set before removal, because removing from the collection while
				// enumerating a lazy query over it would break the enumeration.
				var itemsToRemove = item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
				foreach (var itemToRemove in itemsToRemove)
				{
					item.CustomProperties.Remove(itemToRemove);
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
