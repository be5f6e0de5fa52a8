/*
 * Serves RestrictionGroupCustomerException records over OData and manages which CustomProperty
 * records are linked to each one. Reads need view rights and link changes need edit rights on the
 * CustomProperties property definition; without them the answer is 403. CreateRef adds the
 * matching CustomProperty rows to the loaded collection and DeleteRef removes them, each ending in
 * UnitOfWork.Save and 204. Other navigation properties give 501.
 */
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;

namespace Jalnotec.Admin.Controllers.OData
{
	[ODataRoutePrefix("restrictiongroupcustomerexceptions")]
	[AdminApiAuthorization(typeof(RestrictionGroupCustomerException))]
	public class RestrictionGroupCustomerExceptionsController : ODataBaseController<RestrictionGroupCustomerException>
	{
		public RestrictionGroupCustomerExceptionsController(
			IUnitOfWorkFactory unitOfWorkFactory,
			Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// Sends DELETE requests on the delete route to the inherited Delete, with ids read from
		/// the URI.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)=>
			Delete(ids);

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
		{
			var propertyDefinition = GetPropertyDefinition("RestrictionGroupCustomerException", "CustomProperties");
			if (!propertyDefinition.CanView)
				return StatusCode(HttpStatusCode.Forbidden);
			// The record key and the collection are flattened in one query, so an unknown key
			// gives an empty result, not 404.
			var data = (from o in Repository.GetTable()
				where o.Id == key
				from p in o.CustomProperties
				select p);
			return Ok(data);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			var propertyDefinition = GetPropertyDefinition("RestrictionGroupCustomerException", "CustomProperties");
			if (!propertyDefinition.CanView)
				return StatusCode(HttpStatusCode.Forbidden);
			return Ok(SingleResult.Create((from o in Repository.GetTable()
				where o.Id == key
				from p in o.CustomProperties
				where p.Id == custompropertyKey
				select p)));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// This is called before the permission and navigation-property checks, so it also runs
			// for requests that later end in 403, 404 or 501.
			PreCreateRef(key, navigationProperty, relatedKeys);
			var dataTable = Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var propertyDefinition = GetPropertyDefinition("RestrictionGroupCustomerException", "CustomProperties");
				if (!propertyDefinition.CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);
				var data = dataTable.Include(x => x.CustomProperties).SingleOrDefault();
				if (data == null)
					return NotFound();
				// Only existing CustomProperty rows are added. For keys X (already linked), Y
				// (unlinked) and Z (no such row), only Y is added.
				foreach (var related in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
					if (!data.CustomProperties.Contains(related))
						data.CustomProperties.Add(related);
				}
			}
			else
			{
				// The method returns before Save, so an unsupported property commits nothing.
				return StatusCode(HttpStatusCode.NotImplemented);
			}
			UnitOfWork.Save();
			PostCreateRef(key, navigationProperty, relatedKeys);
			return StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			// Unlike CreateRef, this method calls no PreCreateRef or PostCreateRef hook.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var dataTable = Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var propertyDefinition = GetPropertyDefinition("RestrictionGroupCustomerException", "CustomProperties");
				if (!propertyDefinition.CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);
				var data = dataTable.Include(x => x.CustomProperties).SingleOrDefault();
				if (data == null)
					return NotFound();
				// The matches are listed first, because removing items while the collection is
				// being enumerated would throw. Keys not in the collection are ignored.
				foreach (var related in data.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
					data.CustomProperties.Remove(related);
				}
			}
			else
			{
				return StatusCode(HttpStatusCode.NotImplemented);
			}
			// This commits the removals. If no key matched, nothing changes and 204 is still
			// returned.
			UnitOfWork.Save();
			return StatusCode(HttpStatusCode.NoContent);
		}
	}
}
