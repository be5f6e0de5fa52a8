/*
 * Serves the admin OData endpoints for PunchOutSession records: bulk deletion, reads of a
 * session's child collections, and adding or removing links between one session and child records.
 * Every relation handler first checks the property definition named after that relation, needing
 * CanView for reads and CanEdit for link changes, and answers 403 when it is denied. Reads filter
 * the repository table to the session key and flatten the chosen collection with SelectMany. Link
 * changes load the session with only the named collection included, change that collection in
 * memory, and then persist it with UnitOfWork.Save; CreateRef also calls PreCreateRef before and
 * PostCreateRef after.
 */
namespace Jalnotec.Admin.Controllers.OData
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web.Http;
	using System.Net;
	using Jalnotec.Core.ActionResults;
	using Jalnotec.Core.ApplicationDictionary;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Admin.ODataExtensions;
	using Jalnotec.Admin.Attributes;
	using Jalnotec.Admin.WebApi;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;
	using Microsoft.AspNet.OData.Routing;
	using Microsoft.AspNet.OData;
	using Jalnotec.Admin.Helpers;

	/// <summary>
	/// The route prefix roots every ODataRoute below at "punchoutsessions", and the authorization
	/// attribute is keyed by the PunchOutSession type, so it covers every action here before any
	/// per-relation check runs.
	/// </summary>
	[ODataRoutePrefix("punchoutsessions")]
	[AdminApiAuthorization(typeof(PunchOutSession))]
	public class PunchOutSessionsController: ODataBaseController<PunchOutSession>
	{
		/// <summary>
		/// Both dependencies go straight to the base class; the Lazy wrapper means the definition
		/// provider is only built when its Value is first read.
		/// </summary>
		public PunchOutSessionsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{ }

		/// <summary>
		/// Bulk delete at "punchoutsessions/delete", taking ids from the query string, for example
		/// ?ids=A&amp;ids=B.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			// No per-relation permission check happens here; only the class-level attributes stand
			// before Delete.
			return this.Delete(ids);
		}

		#region One-To-Many relations

		#region PunchOutOrderRequests

		/// <summary>
		/// Has no ODataRoute of its own, so it is reached by name through OData convention routing
		/// for the navigation property.
		/// </summary>
		[SecureEnableQuery]
		public IHttpActionResult GetPunchOutOrderRequests([FromODataUri] Guid key)
		{
			if (!GetPropertyDefinition("PunchOutSession", "PunchOutOrderRequests").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// An unknown session key gives an empty collection, not a 404, because the Where
			// matches nothing and SelectMany yields no elements.
			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.PunchOutOrderRequests);

			// The result is passed back as a query, not a list, so the query attribute can still
			// apply options before it runs.
			return Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/punchoutorderrequests({punchoutorderrequestKey})")]
		public IHttpActionResult GetPunchOutOrderRequest(Guid key, Guid punchoutorderrequestKey)
		{
			if (!GetPropertyDefinition("PunchOutSession", "PunchOutOrderRequests").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// The child must belong to this session: a valid child id under a different session
			// key matches nothing.
			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.PunchOutOrderRequests.Where(p => p.Id == punchoutorderrequestKey));
			
			// SingleResult tells the OData formatter to expect at most one entity, and an empty
			// result is answered with 404.
			return Ok(SingleResult.Create(result));
		}

		#endregion // PunchOutOrderRequests

		#region PunchOutSessionAccesses

		[SecureEnableQuery]
		public IHttpActionResult GetPunchOutSessionAccesses([FromODataUri] Guid key)
		{
			if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionAccesses").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// Same shape as the order-request read: filter to the session, then flatten one
			// collection.
			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.PunchOutSessionAccesses);

			return Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/punchoutsessionaccesses({punchoutsessionaccessKey})")]
		public IHttpActionResult GetPunchOutSessionAccess(Guid key, Guid punchoutsessionaccessKey)
		{
			if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionAccesses").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// Both keys must match together; either mismatch gives an empty SingleResult.
			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.PunchOutSessionAccesses.Where(p => p.Id == punchoutsessionaccessKey));
			
			return Ok(SingleResult.Create(result));
		}

		#endregion // PunchOutSessionAccesses

		#region PunchOutSessionExtrinsics

		[SecureEnableQuery]
		public IHttpActionResult GetPunchOutSessionExtrinsics([FromODataUri] Guid key)
		{
			if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionExtrinsics").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// An unknown key again gives an empty collection rather than an error.
			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.PunchOutSessionExtrinsics);

			return Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/punchoutsessionextrinsics({punchoutsessionextrinsicKey})")]
		public IHttpActionResult GetPunchOutSessionExtrinsic(Guid key, Guid punchoutsessionextrinsicKey)
		{
			if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionExtrinsics").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.PunchOutSessionExtrinsics.Where(p => p.Id == punchoutsessionextrinsicKey));
			
			return Ok(SingleResult.Create(result));
		}

		#endregion // PunchOutSessionExtrinsics

		#region PunchOutSessionItemIns

		[SecureEnableQuery]
		public IHttpActionResult GetPunchOutSessionItemIns([FromODataUri] Guid key)
		{
			if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionItemIns").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// Same pattern for the item-in collection, gated by its own property definition.
			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.PunchOutSessionItemIns);

			return Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/punchoutsessionitemins({punchoutsessioniteminKey})")]
		public IHttpActionResult GetPunchOutSessionItemIn(Guid key, Guid punchoutsessioniteminKey)
		{
			if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionItemIns").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.PunchOutSessionItemIns.Where(p => p.Id == punchoutsessioniteminKey));
			
			return Ok(SingleResult.Create(result));
		}

		#endregion // PunchOutSessionItemIns

		#region PunchOutSetupRequests

		[SecureEnableQuery]
		public IHttpActionResult GetPunchOutSetupRequests([FromODataUri] Guid key)
		{
			if (!GetPropertyDefinition("PunchOutSession", "PunchOutSetupRequests").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// Same pattern for setup requests.
			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.PunchOutSetupRequests);

			return Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/punchoutsetuprequests({punchoutsetuprequestKey})")]
		public IHttpActionResult GetPunchOutSetupRequest(Guid key, Guid punchoutsetuprequestKey)
		{
			if (!GetPropertyDefinition("PunchOutSession", "PunchOutSetupRequests").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.PunchOutSetupRequests.Where(p => p.Id == punchoutsetuprequestKey));
			
			return Ok(SingleResult.Create(result));
		}

		#endregion // PunchOutSetupRequests

		#region CustomProperties

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			if (!GetPropertyDefinition("PunchOutSession", "CustomProperties").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// Same pattern for custom properties, checked under the "CustomProperties" definition.
			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties);

			return Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!GetPropertyDefinition("PunchOutSession", "CustomProperties").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			var result = this.Repository.GetTable().Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			
			return Ok(SingleResult.Create(result));
		}

		#endregion // CustomProperties

		#endregion One-To-Many relations

		#region Many-To-Many relations

		/// <summary>
		/// Links existing child records to one session; the body is a list of GUID strings, and
		/// both POST and PUT arrive here.
		/// </summary>
		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// relatedKeys is a deferred Select, so the strings are parsed again each time it is
			// enumerated, and a malformed string raises FormatException at the first enumeration
			// rather than on this line.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// The hook runs before the permission, existence and name checks, so it is called even
			// when the request then ends in 403, 404 or 501.
			PreCreateRef(key, navigationProperty, relatedKeys);
			
			// Only a query is built here; each case adds an Include for its own collection before
			// executing it.
			var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			PunchOutSession item;
			// Matching is case-insensitive: "PunchOutOrderRequests" becomes
			// "punchoutorderrequests" and hits the first case.
			switch (navigationProperty.ToLowerInvariant())
			{
				#region One-To-Many relations
				case "punchoutorderrequests":
				{
					if (!GetPropertyDefinition("PunchOutSession", "PunchOutOrderRequests").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					// SingleOrDefault gives null when no session has the key, which becomes 404;
					// it throws if more than one row matches.
					item = entity.Include(x => x.PunchOutOrderRequests).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Keys with no matching row are skipped silently: sending A and B where only A
					// exists links A and still returns 204.
					var set = UnitOfWork.GetRepository<PunchOutOrderRequest>().GetTable().Where(x => relatedKeys.Contains(x.Id));
					foreach (var relatedItem in set)
					{
						// The Contains check makes repeated calls harmless, as an already linked
						// record is not added a second time.
						if (!item.PunchOutOrderRequests.Contains(relatedItem))
							item.PunchOutOrderRequests.Add(relatedItem);
					}
					// Leaving the switch leads on to the shared Save and PostCreateRef.
					break;
				}
				case "punchoutsessionaccesses":
				{
					if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionAccesses").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.PunchOutSessionAccesses).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Same steps as the order-request case, for session accesses.
					var set = UnitOfWork.GetRepository<PunchOutSessionAccess>().GetTable().Where(x => relatedKeys.Contains(x.Id));
					foreach (var relatedItem in set)
					{
						if (!item.PunchOutSessionAccesses.Contains(relatedItem))
							item.PunchOutSessionAccesses.Add(relatedItem);
					}
					break;
				}
				case "punchoutsessionextrinsics":
				{
					if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionExtrinsics").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.PunchOutSessionExtrinsics).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Same steps for extrinsics; unknown keys are dropped by the query.
					var set = UnitOfWork.GetRepository<PunchOutSessionExtrinsic>().GetTable().Where(x => relatedKeys.Contains(x.Id));
					foreach (var relatedItem in set)
					{
						if (!item.PunchOutSessionExtrinsics.Contains(relatedItem))
							item.PunchOutSessionExtrinsics.Add(relatedItem);
					}
					break;
				}
				case "punchoutsessionitemins":
				{
					if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionItemIns").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.PunchOutSessionItemIns).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Same steps for item-ins.
					var set = UnitOfWork.GetRepository<PunchOutSessionItemIn>().GetTable().Where(x => relatedKeys.Contains(x.Id));
					foreach (var relatedItem in set)
					{
						if (!item.PunchOutSessionItemIns.Contains(relatedItem))
							item.PunchOutSessionItemIns.Add(relatedItem);
					}
					break;
				}
				case "punchoutsetuprequests":
				{
					if (!GetPropertyDefinition("PunchOutSession", "PunchOutSetupRequests").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.PunchOutSetupRequests).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Same steps for setup requests.
					var set = UnitOfWork.GetRepository<PunchOutSetupRequest>().GetTable().Where(x => relatedKeys.Contains(x.Id));
					foreach (var relatedItem in set)
					{
						if (!item.PunchOutSetupRequests.Contains(relatedItem))
							item.PunchOutSetupRequests.Add(relatedItem);
					}
					break;
				}
				case "customproperties":
				{
					if (!GetPropertyDefinition("PunchOutSession", "CustomProperties").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.CustomProperties).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Same steps for custom properties.
					var set = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
					foreach (var relatedItem in set)
					{
						if (!item.CustomProperties.Contains(relatedItem))
							item.CustomProperties.Add(relatedItem);
					}
					break;
				}
				#endregion // One-To-Many relations
				
				// Any other navigation name falls through to here.
				default:
					// Returns before Save, so nothing is written and PostCreateRef is not called,
					// though PreCreateRef has already run.
					return StatusCode(HttpStatusCode.NotImplemented);
			}

			// Persists only the collection change made by the matching case.
			UnitOfWork.Save();
			
			// Receives the same deferred keys, which are parsed again here.
			PostCreateRef(key, navigationProperty, relatedKeys);
			// 204 is returned whatever number of records was actually linked.
			return StatusCode(HttpStatusCode.NoContent);
		}

		/// <summary>
		/// Has no verb attribute; its name beginning with "Delete" lets Web API match it to DELETE
		/// by convention. Unlike CreateRef, it calls no pre or post hook.
		/// </summary>
		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// As in CreateRef, this stays an unexecuted query until a case includes its
			// collection.
			var entity = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			PunchOutSession item;
			switch (navigationProperty.ToLowerInvariant())
			{
				#region One-To-Many relations
				case "punchoutorderrequests":
				{
					if (!GetPropertyDefinition("PunchOutSession", "PunchOutOrderRequests").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.PunchOutOrderRequests).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Searches only the collection already loaded for this session, so keys that
					// are not linked are ignored; ToList copies the matches first, because
					// removing from the collection while a Where over it is still enumerating
					// would throw InvalidOperationException.
					var set = item.PunchOutOrderRequests.Where(x => relatedKeys.Contains(x.Id)).ToList();
					foreach (var relatedItem in set)
					{
						// This only changes the in-memory collection; the change is written by the
						// Save below.
						item.PunchOutOrderRequests.Remove(relatedItem);
					}
					break;
				}
				case "punchoutsessionaccesses":
				{
					if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionAccesses").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.PunchOutSessionAccesses).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Same snapshot-then-remove steps for session accesses.
					var set = item.PunchOutSessionAccesses.Where(x => relatedKeys.Contains(x.Id)).ToList();
					foreach (var relatedItem in set)
					{
						item.PunchOutSessionAccesses.Remove(relatedItem);
					}
					break;
				}
				case "punchoutsessionextrinsics":
				{
					if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionExtrinsics").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.PunchOutSessionExtrinsics).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Same steps for extrinsics.
					var set = item.PunchOutSessionExtrinsics.Where(x => relatedKeys.Contains(x.Id)).ToList();
					foreach (var relatedItem in set)
					{
						item.PunchOutSessionExtrinsics.Remove(relatedItem);
					}
					break;
				}
				case "punchoutsessionitemins":
				{
					if (!GetPropertyDefinition("PunchOutSession", "PunchOutSessionItemIns").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.PunchOutSessionItemIns).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Same steps for item-ins.
					var set = item.PunchOutSessionItemIns.Where(x => relatedKeys.Contains(x.Id)).ToList();
					foreach (var relatedItem in set)
					{
						item.PunchOutSessionItemIns.Remove(relatedItem);
					}
					break;
				}
				case "punchoutsetuprequests":
				{
					if (!GetPropertyDefinition("PunchOutSession", "PunchOutSetupRequests").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.PunchOutSetupRequests).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Same steps for setup requests.
					var set = item.PunchOutSetupRequests.Where(x => relatedKeys.Contains(x.Id)).ToList();
					foreach (var relatedItem in set)
					{
						item.PunchOutSetupRequests.Remove(relatedItem);
					}
					break;
				}
				case "customproperties":
				{
					if (!GetPropertyDefinition("PunchOutSession", "CustomProperties").CanEdit)
						return StatusCode(HttpStatusCode.Forbidden);

					item = entity.Include(x => x.CustomProperties).SingleOrDefault();
					if (item == null)
						return NotFound();

					// Same steps for custom properties.
					var set = item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList();
					foreach (var relatedItem in set)
					{
						item.CustomProperties.Remove(relatedItem);
					}
					break;
				}
				#endregion // One-To-Many relations

				// Unrecognised navigation names end here.
				default:
					// Returns before Save, so nothing is changed.
					return StatusCode(HttpStatusCode.NotImplemented);
			}

			// Persists the removals of whichever case ran.
			UnitOfWork.Save();
			
			// 204 even when none of the given keys were linked.
			return StatusCode(HttpStatusCode.NoContent);
		}

		#endregion Many-To-Many relations
	}
}
