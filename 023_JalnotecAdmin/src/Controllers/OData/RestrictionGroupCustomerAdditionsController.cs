/*
 * Serves RestrictionGroupCustomerAddition records over OData and lets callers read, add and remove
 * their CustomProperty links. Each action looks up the CustomProperties property definition first
 * and answers 403 when its view or edit right is missing. The link actions then load the record
 * with its collection, change it in memory and persist with UnitOfWork.Save. Only customproperties
 * is supported; other navigation properties return 501.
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
	[ODataRoutePrefix("restrictiongroupcustomeradditions")]
	[AdminApiAuthorization(typeof(RestrictionGroupCustomerAddition))]
	public class RestrictionGroupCustomerAdditionsController : ODataBaseController<RestrictionGroupCustomerAddition>
	{
		public RestrictionGroupCustomerAdditionsController(
			IUnitOfWorkFactory unitOfWorkFactory,
			Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)=>
			Delete(ids);

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
		{
			// The view check runs before any query, so a caller without view rights gets 403 even
			// for a key that does not exist.
			var propertyDefinition = GetPropertyDefinition("RestrictionGroupCustomerAddition", "CustomProperties");
			if (!propertyDefinition.CanView)
				return StatusCode(HttpStatusCode.Forbidden);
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
			var propertyDefinition = GetPropertyDefinition("RestrictionGroupCustomerAddition", "CustomProperties");
			if (!propertyDefinition.CanView)
				return StatusCode(HttpStatusCode.Forbidden);
			// SingleResult.Create turns the filtered query into a single-entity response instead
			// of a collection.
			return Ok(SingleResult.Create((from o in Repository.GetTable()
				where o.Id == key
				from p in o.CustomProperties
				where p.Id == custompropertyKey
				select p)));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			// Guid.Parse runs lazily, only when relatedKeys is enumerated, and it runs again on
			// each enumeration.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			PreCreateRef(key, navigationProperty, relatedKeys);
			var dataTable = Repository.GetTable().Where(x => x.Id.Equals(key));
			// The comparison ignores case, so CustomProperties and customproperties both match.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				// Edit rights are checked before the record is loaded, so 403 wins over 404.
				var propertyDefinition = GetPropertyDefinition("RestrictionGroupCustomerAddition", "CustomProperties");
				if (!propertyDefinition.CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);
				// Include loads the existing links, so the Contains check below sees all of them.
				// A missing record gives null and 404.
				var data = dataTable.Include(x => x.CustomProperties).SingleOrDefault();
				if (data == null)
					return NotFound();
				foreach (var related in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
					// This check keeps a CustomProperty from being linked twice when it is already
					// in the collection.
					if (!data.CustomProperties.Contains(related))
						data.CustomProperties.Add(related);
				}
			}
			else
			{
				return StatusCode(HttpStatusCode.NotImplemented);
			}
			UnitOfWork.Save();
			// This is called only after the save succeeds, and never on 403, 404 or 501.
			PostCreateRef(key, navigationProperty, relatedKeys);
			return StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var dataTable = Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var propertyDefinition = GetPropertyDefinition("RestrictionGroupCustomerAddition", "CustomProperties");
				if (!propertyDefinition.CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);
				var data = dataTable.Include(x => x.CustomProperties).SingleOrDefault();
				if (data == null)
					return NotFound();
				// The matches are copied to a list so the collection is not changed while it is
				// being iterated.
				foreach (var related in data.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
					data.CustomProperties.Remove(related);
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
