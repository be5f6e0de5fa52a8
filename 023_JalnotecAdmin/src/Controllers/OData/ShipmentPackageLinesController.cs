/*
 * Serves ShipmentPackageLine records over OData for the admin API. It offers a delete endpoint for
 * id lists from the query string and endpoints to read, link and unlink the line's
 * CustomProperties. Every custom-property action tests the CustomProperties field's view or edit
 * right first and returns 403 when it is missing. Link edits load the line together with its
 * CustomProperties, change that collection and commit once through the unit of work; navigation
 * names other than customproperties get 501.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
	using System.Diagnostics.CodeAnalysis;
	using Jalnotec.Admin.Attributes;
	
	
	///<summary>
	/// Use this class as a template to expose OData entities for a ShipmentPackageLine
	///</summary>
	[ODataRoutePrefix("shipmentpackagelines")]
    [AdminApiAuthorization(typeof(ShipmentPackageLine))]
	public class ShipmentPackageLinesController : ODataBaseController<ShipmentPackageLine>
	{
		public ShipmentPackageLinesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}
		

		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			// Ids come from the query string and go straight to the base Delete.
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key) 
		{
			// No query is built until the view right on CustomProperties has been confirmed.
			if(!this.GetPropertyDefinition("ShipmentPackageLine", "CustomProperties").CanView)
				return this.StatusCode(HttpStatusCode.Forbidden);
			// Returned as a query without running it here; an unknown line key produces an empty
			// set, not 404.
			var queryResult = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(queryResult);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if(!this.GetPropertyDefinition("ShipmentPackageLine", "CustomProperties").CanView)
				return this.StatusCode(HttpStatusCode.Forbidden);
			// Both keys must agree: the property has to be linked to this line, otherwise the
			// result is empty.
			var queryResult = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			return this.Ok(SingleResult.Create(queryResult));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings) 
		{
			// The parse is deferred, so each enumeration of relatedKeys parses the strings again
			// and a malformed one throws there.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// This hook fires before the 403 and 501 checks below, so it sees requests that are
			// later refused.
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if(navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if(!this.GetPropertyDefinition("ShipmentPackageLine", "CustomProperties").CanEdit)
					return this.StatusCode(HttpStatusCode.Forbidden);
				// Including CustomProperties loads the existing links that Contains and Add rely
				// on; a missing line yields 404.
				ShipmentPackageLine item = entity.Include(x => x.CustomProperties).SingleOrDefault();
				if(item == null)
					return this.NotFound();

				// Only keys that match an existing CustomProperty return a row; for example four
				// keys with one unknown give three candidates.
				var relatedItems = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
				foreach(var relatedItem in relatedItems)
				{
					// Skipping properties already present keeps the link set free of duplicates
					// when a request is repeated.
					if(!item.CustomProperties.Contains(relatedItem))
            			item.CustomProperties.Add(relatedItem);
				}
			}
			else
			    return this.StatusCode(HttpStatusCode.NotImplemented);
			// All additions are committed together before PostCreateRef runs; early returns skip
			// both calls.
			this.UnitOfWork.Save();
            this.PostCreateRef(key, navigationProperty, relatedKeys);
			return this.StatusCode(HttpStatusCode.NoContent);
		}
		
		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings) 
		{
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if(navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if(!this.GetPropertyDefinition("ShipmentPackageLine", "CustomProperties").CanEdit)
					return this.StatusCode(HttpStatusCode.Forbidden);
				ShipmentPackageLine item = entity.Include(x => x.CustomProperties).SingleOrDefault();
				if(item == null)
					return this.NotFound();

				// Materialised with ToList so removing items does not alter the collection being
				// enumerated; ids that are not linked are ignored.
				var relatedItems = item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
				foreach(var relatedItem in relatedItems)
				{
            		item.CustomProperties.Remove(relatedItem);
				}
			}
			else
			    return this.StatusCode(HttpStatusCode.NotImplemented);
			// Commits the removed links in one save; DeleteRef calls no pre or post hook.
			this.UnitOfWork.Save();
			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
