/*
 * Serves ShipVia records through an OData admin API: archive and delete routes that take arrays of
 * ids, read endpoints for five child collections, and endpoints that link or unlink child records.
 * Each child read first checks the matching property definition's CanView and each link change
 * checks CanEdit, returning 403 when it is false. Reads return queries built from the ShipVia
 * repository, filtered by the parent id and flattened with SelectMany. CreateRef and DeleteRef
 * load one ShipVia with a single collection included, change that collection in memory, and then
 * commit with UnitOfWork.Save. CreateRef also calls PreCreateRef before its work and PostCreateRef
 * after the save.
 */
namespace Jalnotec.Admin.Controllers.OData
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web.Http;

	using Microsoft.AspNet.OData;
	using Microsoft.AspNet.OData.Routing;

	using Jalnotec.Admin.Attributes;
	using Jalnotec.Admin.ODataExtensions;
	using Jalnotec.Core.ApplicationDictionary;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;

	/// <summary>
	/// All routes below sit under the "shipvias" prefix, and authorization is declared against the
	/// ShipVia entity type.
	/// </summary>
	[ODataRoutePrefix("shipvias")]
	[AdminApiAuthorization(typeof(ShipVia))]
	public class ShipViasController : ODataArchivableController<ShipVia>
	{
		/// <summary>
		/// The definition provider is wrapped in Lazy, so it is created only when something first
		/// reads its Value, not when the controller is built.
		/// </summary>
		public ShipViasController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// Handles DELETE shipvias/archive, with the ids bound from the query string rather than
		/// the body because of FromUri.
		/// </summary>
		[ODataRoute("archive")]
		[HttpDelete]
		public virtual IHttpActionResult ArchiveRoute([FromUri]Guid[] ids)
		{
			// The base Archive takes an action-parameters object as well, so an empty one is
			// passed and only the ids matter.
			return this.Archive(ids, new ODataActionParameters());
		}

		/// <summary>
		/// Handles DELETE shipvias/delete, with the ids bound from the query string.
		/// </summary>
		[ODataRoute("delete")]
		[HttpDelete]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
		{
			return this.Delete(ids);
		}

		#region CustomerOrders
		/// <summary>
		/// Returns the orders of one ShipVia. An unknown key gives an empty collection with 200,
		/// not 404, because the Where matches nothing and SelectMany then yields nothing.
		/// </summary>
		[SecureEnableQuery]
		public IHttpActionResult GetCustomerOrders([FromODataUri] System.Guid key)
		{
			
			if (!this.GetPropertyDefinition(nameof(ShipVia), nameof(ShipVia.CustomerOrders)).CanView)
			{
				return StatusCode(System.Net.HttpStatusCode.Forbidden);
			}
			
			// Only a query is built here. It runs when the response is serialized, so the
			// permission check above is the only work done before returning.
			var entities = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomerOrders);
			return Ok(entities);
		}
		/// <summary>
		/// Filters on both keys, so an order id that belongs to a different ShipVia yields no
		/// result even if that order exists.
		/// </summary>
		[ODataRoute("({key})/customerorders({customerorderKey})")]
		[SecureEnableQuery]
		public IHttpActionResult GetCustomerOrder(Guid key, Guid customerorderKey)
		{
			if (!this.GetPropertyDefinition(nameof(ShipVia), nameof(ShipVia.CustomerOrders)).CanView)
			{
				return StatusCode(System.Net.HttpStatusCode.Forbidden);
			}
			
			// SingleResult wraps a query of zero or one rows, so a missing parent or child gives
			// an empty result instead of an exception here.
			return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomerOrders.Where(p => p.Id == customerorderKey))));
		}
		#endregion CustomerOrders
		#region ShipCharges
		/// <summary>
		/// Same pattern as the order reads: the permission check comes first, and an unknown key
		/// gives an empty collection.
		/// </summary>
		[SecureEnableQuery]
		public IHttpActionResult GetShipCharges([FromODataUri] System.Guid key)
		{
			
			if (!this.GetPropertyDefinition(nameof(ShipVia), nameof(ShipVia.ShipCharges)).CanView)
			{
				return StatusCode(System.Net.HttpStatusCode.Forbidden);
			}

			var entities = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ShipCharges);
			return Ok(entities);
		}
		/// <summary>
		/// The charge must belong to the ShipVia given by key, because both ids are part of the
		/// filter.
		/// </summary>
		[ODataRoute("({key})/shipcharges({shipchargeKey})")]
		[SecureEnableQuery]
		public IHttpActionResult GetShipCharge(Guid key, Guid shipchargeKey)
		{
			if (!this.GetPropertyDefinition(nameof(ShipVia), nameof(ShipVia.ShipCharges)).CanView)
			{
				return StatusCode(System.Net.HttpStatusCode.Forbidden);
			}
			
			return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ShipCharges.Where(p => p.Id == shipchargeKey))));
		}
		#endregion ShipCharges
		#region ShipRates
		/// <summary>
		/// Rates of one ShipVia, guarded by CanView on the ShipRates property.
		/// </summary>
		[SecureEnableQuery]
		public IHttpActionResult GetShipRates([FromODataUri] System.Guid key)
		{
			
			if (!this.GetPropertyDefinition(nameof(ShipVia), nameof(ShipVia.ShipRates)).CanView)
			{
				return StatusCode(System.Net.HttpStatusCode.Forbidden);
			}

			var entities = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ShipRates);
			return Ok(entities);
		}
		/// <summary>
		/// Returns at most one rate, matched on both the parent id and the rate id.
		/// </summary>
		[ODataRoute("({key})/shiprates({shiprateKey})")]
		[SecureEnableQuery]
		public IHttpActionResult GetShipRate(Guid key, Guid shiprateKey)
		{
			if (!this.GetPropertyDefinition(nameof(ShipVia), nameof(ShipVia.ShipRates)).CanView)
			{
				return StatusCode(System.Net.HttpStatusCode.Forbidden);
			}
			
			return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ShipRates.Where(p => p.Id == shiprateKey))));
		}
		#endregion ShipRates
		#region ShipRules
		/// <summary>
		/// Rules of one ShipVia, guarded by CanView on the ShipRules property.
		/// </summary>
		[SecureEnableQuery]
		public IHttpActionResult GetShipRules([FromODataUri] System.Guid key)
		{
			
			if (!this.GetPropertyDefinition(nameof(ShipVia), nameof(ShipVia.ShipRules)).CanView)
			{
				return StatusCode(System.Net.HttpStatusCode.Forbidden);
			}

			var entities = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ShipRules);
			return Ok(entities);
		}
		/// <summary>
		/// Returns at most one rule, matched on both the parent id and the rule id.
		/// </summary>
		[ODataRoute("({key})/shiprules({shipruleKey})")]
		[SecureEnableQuery]
		public IHttpActionResult GetShipRule(Guid key, Guid shipruleKey)
		{
			if (!this.GetPropertyDefinition(nameof(ShipVia), nameof(ShipVia.ShipRules)).CanView)
			{
				return StatusCode(System.Net.HttpStatusCode.Forbidden);
			}
			
			return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.ShipRules.Where(p => p.Id == shipruleKey))));
		}
		#endregion ShipRules
		#region CustomProperties
		/// <summary>
		/// Custom properties of one ShipVia, guarded by CanView on the CustomProperties property.
		/// </summary>
		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
		{
			
			if (!this.GetPropertyDefinition(nameof(ShipVia), nameof(ShipVia.CustomProperties)).CanView)
			{
				return StatusCode(System.Net.HttpStatusCode.Forbidden);
			}

			var entities = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return Ok(entities);
		}
		/// <summary>
		/// Returns at most one custom property, matched on both the parent id and its own id.
		/// </summary>
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition(nameof(ShipVia), nameof(ShipVia.CustomProperties)).CanView)
			{
				return StatusCode(System.Net.HttpStatusCode.Forbidden);
			}
			
			return Ok(SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
		}
		#endregion CustomProperties
		/// <summary>
		/// Links existing records to one collection of a ShipVia. Example: keys {A,B,C} where A is
		/// already linked, B exists and C does not. Only B is added, A is skipped by the Contains
		/// check, and C is ignored because the lookup never finds it. The response is 204 in every
		/// case.
		/// </summary>
		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{

			// Parsing is deferred. A malformed key string throws when the sequence is first
			// enumerated, not on this line, and every later enumeration parses the strings again.
			// A null body makes Select throw at once.
			var relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);

			// This runs before the navigation name and the CanEdit check are tested, so it has
			// already been called even when the request ends in 403, 404 or 501.
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			var query = Repository.GetTable().Where(x => x.Id.Equals(key));
			ShipVia entity;

			// The name is compared in lower case, so "ShipRates" and "shiprates" select the same
			// branch. Any other name returns 501 without saving.
			switch (navigationProperty.ToLowerInvariant()) {
						case "customerorders":
					if (!this.GetPropertyDefinition("ShipVia", "CustomerOrders").CanEdit)
					{
						return StatusCode(System.Net.HttpStatusCode.Forbidden);
					}
		
					// Include loads the current orders so the Contains check and Add below work on
					// the full collection. A missing ShipVia returns 404 before any related
					// lookup.
					entity = query.Include(x => x.CustomerOrders).SingleOrDefault();
			
					if (entity == null)
					{
						return NotFound();
					}
					
					// Only ids that exist in the CustomerOrder table are linked. Unmatched keys
					// drop out of the Where with no error.
					foreach (var relatedEntity in UnitOfWork.GetRepository<CustomerOrder>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
					{
						if (!entity.CustomerOrders.Contains(relatedEntity))
						{
							entity.CustomerOrders.Add(relatedEntity);
						}
					}
					break;
						case "shipcharges":
					if (!this.GetPropertyDefinition("ShipVia", "ShipCharges").CanEdit)
					{
						return StatusCode(System.Net.HttpStatusCode.Forbidden);
					}
		
					entity = query.Include(x => x.ShipCharges).SingleOrDefault();
			
					if (entity == null)
					{
						return NotFound();
					}
					
					// Same linking rule for charges: ids not found are skipped, and charges
					// already in the collection are not added twice.
					foreach (var relatedEntity in UnitOfWork.GetRepository<ShipCharge>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
					{
						if (!entity.ShipCharges.Contains(relatedEntity))
						{
							entity.ShipCharges.Add(relatedEntity);
						}
					}
					break;
						case "shiprates":
					if (!this.GetPropertyDefinition("ShipVia", "ShipRates").CanEdit)
					{
						return StatusCode(System.Net.HttpStatusCode.Forbidden);
					}
		
					entity = query.Include(x => x.ShipRates).SingleOrDefault();
			
					if (entity == null)
					{
						return NotFound();
					}
					
					// Same linking rule for rates.
					foreach (var relatedEntity in UnitOfWork.GetRepository<ShipRate>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
					{
						if (!entity.ShipRates.Contains(relatedEntity))
						{
							entity.ShipRates.Add(relatedEntity);
						}
					}
					break;
						case "shiprules":
					if (!this.GetPropertyDefinition("ShipVia", "ShipRules").CanEdit)
					{
						return StatusCode(System.Net.HttpStatusCode.Forbidden);
					}
		
					entity = query.Include(x => x.ShipRules).SingleOrDefault();
			
					if (entity == null)
					{
						return NotFound();
					}
					
					// Same linking rule for rules.
					foreach (var relatedEntity in UnitOfWork.GetRepository<ShipRule>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
					{
						if (!entity.ShipRules.Contains(relatedEntity))
						{
							entity.ShipRules.Add(relatedEntity);
						}
					}
					break;
						case "customproperties":
					if (!this.GetPropertyDefinition("ShipVia", "CustomProperties").CanEdit)
					{
						return StatusCode(System.Net.HttpStatusCode.Forbidden);
					}
		
					entity = query.Include(x => x.CustomProperties).SingleOrDefault();
			
					if (entity == null)
					{
						return NotFound();
					}
					
					// Same linking rule for custom properties.
					foreach (var relatedEntity in UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
					{
						if (!entity.CustomProperties.Contains(relatedEntity))
						{
							entity.CustomProperties.Add(relatedEntity);
						}
					}
					break;
				default:
					return StatusCode(System.Net.HttpStatusCode.NotImplemented);
			}
			
			// A single save commits whichever branch ran. Early returns above skip it, so a
			// refused request changes nothing.
			UnitOfWork.Save();

			// Reached only after Save returns, so it runs only for changes that were committed.
			this.PostCreateRef(key, navigationProperty, relatedKeys);
			
			return StatusCode(System.Net.HttpStatusCode.NoContent);
		}
		/// <summary>
		/// Unlinks records from one collection. Example: keys {A,B} while the collection holds A
		/// and C. A is removed, C stays, and B is ignored because it was never linked. Unlike
		/// CreateRef, no pre or post hooks are called.
		/// </summary>
		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);

			var query = Repository.GetTable().Where(x => x.Id.Equals(key));
			ShipVia entity;

			switch (navigationProperty.ToLowerInvariant()) {
						case "customerorders":
					if (!this.GetPropertyDefinition("ShipVia", "CustomerOrders").CanEdit)
					{
						return StatusCode(System.Net.HttpStatusCode.Forbidden);
					}
		
					entity = query.Include(x => x.CustomerOrders).SingleOrDefault();
			
					if (entity == null)
					{
						return NotFound();
					}
					
					// ToList copies the matches first, because removing items from the collection
					// while enumerating it would invalidate the enumerator.
					foreach (var relatedEntity in entity.CustomerOrders.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						entity.CustomerOrders.Remove(relatedEntity);
					}
					break;
						case "shipcharges":
					if (!this.GetPropertyDefinition("ShipVia", "ShipCharges").CanEdit)
					{
						return StatusCode(System.Net.HttpStatusCode.Forbidden);
					}
		
					entity = query.Include(x => x.ShipCharges).SingleOrDefault();
			
					if (entity == null)
					{
						return NotFound();
					}
					
					// Same removal rule for charges: only charges already linked and named in the
					// keys are removed.
					foreach (var relatedEntity in entity.ShipCharges.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						entity.ShipCharges.Remove(relatedEntity);
					}
					break;
						case "shiprates":
					if (!this.GetPropertyDefinition("ShipVia", "ShipRates").CanEdit)
					{
						return StatusCode(System.Net.HttpStatusCode.Forbidden);
					}
		
					entity = query.Include(x => x.ShipRates).SingleOrDefault();
			
					if (entity == null)
					{
						return NotFound();
					}
					
					// Same removal rule for rates.
					foreach (var relatedEntity in entity.ShipRates.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						entity.ShipRates.Remove(relatedEntity);
					}
					break;
						case "shiprules":
					if (!this.GetPropertyDefinition("ShipVia", "ShipRules").CanEdit)
					{
						return StatusCode(System.Net.HttpStatusCode.Forbidden);
					}
		
					entity = query.Include(x => x.ShipRules).SingleOrDefault();
			
					if (entity == null)
					{
						return NotFound();
					}
					
					// Same removal rule for rules.
					foreach (var relatedEntity in entity.ShipRules.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						entity.ShipRules.Remove(relatedEntity);
					}
					break;
						case "customproperties":
					if (!this.GetPropertyDefinition("ShipVia", "CustomProperties").CanEdit)
					{
						return StatusCode(System.Net.HttpStatusCode.Forbidden);
					}
		
					entity = query.Include(x => x.CustomProperties).SingleOrDefault();
			
					if (entity == null)
					{
						return NotFound();
					}
					
					// Same removal rule for custom properties.
					foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						entity.CustomProperties.Remove(relatedEntity);
					}
					break;
				default:
					return StatusCode(System.Net.HttpStatusCode.NotImplemented);
			}
			
			// Commits the removals in one save. The 403, 404 and 501 paths return before this line
			// and leave the data unchanged.
			UnitOfWork.Save();

			return StatusCode(System.Net.HttpStatusCode.NoContent);
		}
	}
}
