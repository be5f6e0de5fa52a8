/*
 * Serves ShipCharge records over OData for the admin API: a delete endpoint taking ids from the
 * query string, plus endpoints that read, link and unlink the record's CustomProperties. Each
 * custom-property action checks the view or edit right on the CustomProperties field and returns
 * 403 without it. Linking and unlinking load the record with CustomProperties included, edit that
 * collection in memory and save through the unit of work. Only the customproperties navigation is
 * handled; any other name is answered with 501.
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
	/// Use this class as a template to expose OData entities for a ShipCharge
	///</summary>
	[ODataRoutePrefix("shipcharges")]
    [AdminApiAuthorization(typeof(ShipCharge))]
	public class ShipChargesController : ODataBaseController<ShipCharge>
	{
		public ShipChargesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}
		

		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			// The ids are bound from the query string and handed unchanged to the base Delete.
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key) 
		{
			if(!this.GetPropertyDefinition("ShipCharge", "CustomProperties").CanView)
				return this.StatusCode(HttpStatusCode.Forbidden);
			// Left as an unexecuted query; a key with no record gives an empty result rather than
			// 404.
			var queryResult = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(queryResult);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if(!this.GetPropertyDefinition("ShipCharge", "CustomProperties").CanView)
				return this.StatusCode(HttpStatusCode.Forbidden);
			// Filtering inside SelectMany means a property id linked to a different ShipCharge
			// finds nothing here.
			var queryResult = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			return this.Ok(SingleResult.Create(queryResult));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings) 
		{
			// Select is lazy, so Guid.Parse runs each time relatedKeys is enumerated and a bad
			// string throws only then.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// Called before the edit right and the navigation name are checked, so it also runs
			// for requests later rejected.
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if(navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if(!this.GetPropertyDefinition("ShipCharge", "CustomProperties").CanEdit)
					return this.StatusCode(HttpStatusCode.Forbidden);
				// The collection is loaded with the record so membership tests see the current
				// links; a missing record returns 404.
				ShipCharge item = entity.Include(x => x.CustomProperties).SingleOrDefault();
				if(item == null)
					return this.NotFound();

				var relatedItems = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
				foreach(var relatedItem in relatedItems)
				{
					// The Contains check keeps each property linked at most once; unknown keys
					// produced no row and are simply not linked.
					if(!item.CustomProperties.Contains(relatedItem))
            			item.CustomProperties.Add(relatedItem);
				}
			}
			else
			    return this.StatusCode(HttpStatusCode.NotImplemented);
			// One save commits all new links; PostCreateRef follows only when the save returned
			// normally.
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
				if(!this.GetPropertyDefinition("ShipCharge", "CustomProperties").CanEdit)
					return this.StatusCode(HttpStatusCode.Forbidden);
				ShipCharge item = entity.Include(x => x.CustomProperties).SingleOrDefault();
				if(item == null)
					return this.NotFound();

				// The matching links are copied to a list before removal so the collection is not
				// modified during its own enumeration.
				var relatedItems = item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
				foreach(var relatedItem in relatedItems)
				{
            		item.CustomProperties.Remove(relatedItem);
				}
			}
			else
			    return this.StatusCode(HttpStatusCode.NotImplemented);
			// Unlike CreateRef, no hook runs around this save.
			this.UnitOfWork.Save();
			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
