/*
 * Serves StyleTraitValue records over OData and lets clients read and relink their Products and
 * CustomProperties navigations. Every read first checks the CanView flag of the property
 * definition, and every link change first checks CanEdit. Reads return deferred queries rooted at
 * the owner's key. Link changes load the owner with the target collection included, add or remove
 * matching items in memory, and persist them with one UnitOfWork.Save. CreateRef brackets that
 * save with the base PreCreateRef and PostCreateRef hooks, while DeleteRef calls neither.
 */
namespace Jalnotec.Admin.Controllers.OData
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Web.Http;
	using Microsoft.AspNet.OData;
	using Microsoft.AspNet.OData.Query;
	using Microsoft.AspNet.OData.Routing;
	using Jalnotec.Admin.Attributes;
	using Jalnotec.Admin.Extensions;
	using Jalnotec.Admin.ODataExtensions;
	using Jalnotec.Admin.Utilities;
	using Jalnotec.Admin.Utilities.Extensions;
	using Jalnotec.Core.ApplicationDictionary;
	using Jalnotec.Core.ApplicationDictionary.Conditions;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.EnumTypes;
	using Jalnotec.Core.Web.Responses;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;
	using Jalnotec.Data.Repositories.Interfaces;
	using Jalnotec.Data.Repositories.Pagination.Interfaces.Caching;
	using Jalnotec.Data.Repositories.SaveHandlers;

	/// <summary>
	/// The authorization attribute is bound to the StyleTraitValue entity type, and the base
	/// controller supplies Repository, UnitOfWork and the property-definition lookup used below.
	/// </summary>
	[ODataRoutePrefix("styletraitvalues")]
	[AdminApiAuthorization(typeof(StyleTraitValue))]
	public class StyleTraitValuesController : ODataBaseController<StyleTraitValue>
	{
		public StyleTraitValuesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}
		/// <summary>
		/// Bulk delete takes the ids from the query string and passes them straight to the base
		/// Delete, with no property-level check here.
		/// </summary>
		[HttpDelete, ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] System.Guid[] ids)
		{
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetProducts([FromODataUri] System.Guid key, [FromUri] ArchiveFilter? archiveFilter = null)
		{
			// Permission is checked before any query is built, so a denied caller gets 403 even
			// for a key that does not exist.
			if (!this.GetPropertyDefinition("StyleTraitValue", "Products").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// The query stays unexecuted so the query attribute can still apply the client's OData
			// options. An unknown key yields an empty collection, not 404.
			IQueryable<Product> query = this.Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.Products);

			// A null filter or All leaves archived and live products mixed. Archived passes true
			// to the Archived extension, and any other value passes false.
			if (archiveFilter.HasValue && archiveFilter.Value != ArchiveFilter.All)
			{
				query = query.Archived(archiveFilter == ArchiveFilter.Archived);
			}

			return this.Ok(query);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/products({productKey})")]
		public IHttpActionResult GetProduct(System.Guid key, System.Guid productKey)
		{
			if (!this.GetPropertyDefinition("StyleTraitValue", "Products").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// Both keys must match, so a product that exists but is not linked to this owner gives
			// an empty SingleResult.
			return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.Products.Where(p => p.Id == productKey))));
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] System.Guid key)
		{
			if (!this.GetPropertyDefinition("StyleTraitValue", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			IQueryable<CustomProperty> query = this.Repository.GetTable()
				.Where(o => o.Id == key)
				.SelectMany(o => o.CustomProperties);

			return this.Ok(query);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(System.Guid key, System.Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("StyleTraitValue", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			return this.Ok(SingleResult.Create(this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey))));
		}


		[AcceptVerbs("POST", "PUT")]

		public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Select is deferred, so Guid.Parse runs each time relatedKeys is enumerated and a
			// malformed key throws there. A null body throws ArgumentNullException on this line.
			var relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);
				
			// The hook runs before the navigation name and the permission are checked, so it also
			// sees requests that later end in 403, 404 or 501.
			this.PreCreateRef(key, navigationProperty, relatedKeys);
			var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			// Lower-casing makes the navigation name case-insensitive, and a null name throws.
			switch (navigationProperty.ToLowerInvariant())
			{
				case "products":
					if (!this.GetPropertyDefinition("StyleTraitValue", "Products").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
					
					// Include loads the existing Products so the Contains check below compares
					// against the current set. No row for the key gives 404.
					var productsInstance = query.Include(x => x.Products).SingleOrDefault();

					if (productsInstance == null)
					{
						return this.NotFound();
					}

					// Only keys that match an existing Product are linked, and unknown keys are
					// skipped silently. For keys {A, B, X}, where A is already linked and X has no
					// row, only B is added.
					foreach (var navigatedItem in this.UnitOfWork.GetRepository<Product>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
					{
						if (!productsInstance.Products.Contains(navigatedItem))
						{
							productsInstance.Products.Add(navigatedItem);
						}
					}		
					break;
				case "customproperties":
					if (!this.GetPropertyDefinition("StyleTraitValue", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
					
					var customPropertiesInstance = query.Include(x => x.CustomProperties).SingleOrDefault();

					if (customPropertiesInstance == null)
					{
						return this.NotFound();
					}

					foreach (var navigatedItem in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
					{
						if (!customPropertiesInstance.CustomProperties.Contains(navigatedItem))
						{
							customPropertiesInstance.CustomProperties.Add(navigatedItem);
						}
					}		
					break;
				default:
					return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// This is reached only from a handled case, and each early return above leaves nothing
			// saved. PostCreateRef runs only after Save returns without throwing.
			UnitOfWork.Save();
			this.PostCreateRef(key, navigationProperty, relatedKeys);
			return this.StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(System.Guid.Parse);
				
			var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			switch (navigationProperty.ToLowerInvariant())
			{
				case "products":
					if (!this.GetPropertyDefinition("StyleTraitValue", "Products").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
					
					var productsInstance = query.Include(x => x.Products).SingleOrDefault();

					if (productsInstance == null)
					{
						return this.NotFound();
					}

					// ToList snapshots the matches first, because removing from Products while
					// Where is still iterating over it would throw. Keys that are not currently
					// linked are ignored.
					foreach (var navigatedItem in productsInstance.Products.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						productsInstance.Products.Remove(navigatedItem);
					}		
					break;
				case "customproperties":
					if (!this.GetPropertyDefinition("StyleTraitValue", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
					
					var customPropertiesInstance = query.Include(x => x.CustomProperties).SingleOrDefault();

					if (customPropertiesInstance == null)
					{
						return this.NotFound();
					}

					foreach (var navigatedItem in customPropertiesInstance.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						customPropertiesInstance.CustomProperties.Remove(navigatedItem);
					}		
					break;
				default:
					return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// No Pre or Post hook runs around this save.
			UnitOfWork.Save();
			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
