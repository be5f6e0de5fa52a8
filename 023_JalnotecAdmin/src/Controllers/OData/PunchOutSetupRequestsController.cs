/*
 * Serves PunchOutSetupRequest records over OData and manages their links to CustomProperty
 * records. Every read or link change first checks the CustomProperties property definition and
 * returns 403 when viewing or editing is denied. CreateRef and DeleteRef then load the record with
 * its collection, change the collection and commit through UnitOfWork.Save. Any navigation
 * property other than customproperties gets 501.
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
	[ODataRoutePrefix("punchoutsetuprequests")]
	[AdminApiAuthorization(typeof(PunchOutSetupRequest))]
	public class PunchOutSetupRequestsController : ODataBaseController<PunchOutSetupRequest>
	{
		public PunchOutSetupRequestsController(
			IUnitOfWorkFactory unitOfWorkFactory,
			Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// Sends DELETE on the delete route, with ids taken from the query string, to the inherited
		/// Delete.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)=>
			Delete(ids);

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri]Guid key)
		{
			var propertyDefinition = GetPropertyDefinition("PunchOutSetupRequest", "CustomProperties");
			if (!propertyDefinition.CanView)
				return StatusCode(HttpStatusCode.Forbidden);
			// The query runs later and flattens the record's collection, so an unknown key gives
			// an empty set rather than 404.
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
			var propertyDefinition = GetPropertyDefinition("PunchOutSetupRequest", "CustomProperties");
			if (!propertyDefinition.CanView)
				return StatusCode(HttpStatusCode.Forbidden);
			// SingleResult wraps a query that has at most one match, so the answer is a single
			// entity and not a collection.
			return Ok(SingleResult.Create((from o in Repository.GetTable()
				where o.Id == key
				from p in o.CustomProperties
				where p.Id == custompropertyKey
				select p)));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			// Parsing is deferred, so every enumeration of relatedKeys parses the strings again,
			// and a malformed one throws FormatException at that point, not here.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// This runs before the navigation-property and permission checks, so it is called even
			// when the request ends in 403, 404 or 501.
			PreCreateRef(key, navigationProperty, relatedKeys);
			var dataTable = Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var propertyDefinition = GetPropertyDefinition("PunchOutSetupRequest", "CustomProperties");
				if (!propertyDefinition.CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);
				var data = dataTable.Include(x => x.CustomProperties).SingleOrDefault();
				if (data == null)
					return NotFound();
				// Keys that match no CustomProperty are skipped. If A is already linked and B is
				// not, only B is added, so repeated calls never duplicate a link.
				foreach (var related in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
					if (!data.CustomProperties.Contains(related))
						data.CustomProperties.Add(related);
				}
			}
			else
			{
				return StatusCode(HttpStatusCode.NotImplemented);
			}
			UnitOfWork.Save();
			PostCreateRef(key, navigationProperty, relatedKeys);
			return StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var dataTable = Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var propertyDefinition = GetPropertyDefinition("PunchOutSetupRequest", "CustomProperties");
				if (!propertyDefinition.CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);
				var data = dataTable.Include(x => x.CustomProperties).SingleOrDefault();
				if (data == null)
					return NotFound();
				// ToList collects the matches first, because removing from the collection while
				// enumerating it would throw. Keys that are not linked are ignored.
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
