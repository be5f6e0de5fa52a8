/*
 * Serves DealerCategory entities over OData and manages which CustomProperty records are linked to
 * each category. Every action on the linked properties asks for the CustomProperties property
 * definition first: reads need CanView, while link changes need CanEdit. Link and unlink requests
 * carry GUID strings in the body, load the category with its properties, add or remove entries and
 * then call Save once. The base controller supplies data access, bulk delete, the ref hooks and
 * the permission lookup.
 */
namespace Jalnotec.Admin.Controllers.OData
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Net.Http;
	using System.Web;
	using System.Web.Http;

	using Jalnotec.Admin.Attributes;
	using Jalnotec.Admin.ODataExtensions;
	using Jalnotec.Admin.Services;
	using Jalnotec.Common.Vpc;
	using Jalnotec.Core.ApplicationDictionary;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Plugins.Security;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;
	using Jalnotec.Data.Services;

	using Microsoft.AspNet.OData;
	using Microsoft.AspNet.OData.Routing;

	/// <summary>
	/// Dealer Categories
	/// </summary>
	[ODataRoutePrefix("dealercategories")]
	[AdminApiAuthorization(typeof(DealerCategory))]
	public class DealerCategoriesController : ODataBaseController<DealerCategory>
	{
		/// <summary>
		/// DealerCategories
		/// </summary>
		public DealerCategoriesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// The ids array is bound from the URI, and the inherited Delete handles the rest.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			// Denied viewers get 403 with no data touched.
			if (!this.GetPropertyDefinition("DealerCategory", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			// A missing category and a category with no properties both produce an empty
			// collection.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("DealerCategory", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			// Only a property that is both linked to this category and has this id is returned, so
			// the result holds at most one item.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			return this.Ok(SingleResult.Create(result));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Parsing is lazy; a bad GUID string raises FormatException wherever relatedKeys is
			// first enumerated.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			// Called before any permission or name check, so it runs even when the request is
			// later refused.
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			// Matching is case-insensitive; an unknown navigation name ends in 501 before anything
			// is saved.
			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					if (!this.GetPropertyDefinition("DealerCategory", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
					// The properties are included so the Contains check below sees the links that
					// already exist.
					var dealerCategory = query.Include(x => x.CustomProperties).SingleOrDefault();
					if (dealerCategory == null)
					{
						return this.NotFound();
					}

					// Only ids that exist as CustomProperty rows are linked, and unknown ids are
					// ignored.
					var matches = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
					foreach (var item in matches)
					{
						// Prevents a second entry when a posted key is already linked, so
						// repeating the same request leaves the links unchanged.
						if (!dealerCategory.CustomProperties.Contains(item))
						{
							dealerCategory.CustomProperties.Add(item);
						}
					}

					break;
				default:
					return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			this.UnitOfWork.Save();

			// Reached only when the save completes.
			this.PostCreateRef(key, navigationProperty, relatedKeys);

			return this.StatusCode(HttpStatusCode.NoContent);
		}

		/// <summary>
		/// Unlinks the posted properties from the category without deleting them; it has no pre or
		/// post hook.
		/// </summary>
		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					if (!this.GetPropertyDefinition("DealerCategory", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
					var dealerCategory = query.Include(x => x.CustomProperties).SingleOrDefault();
					if (dealerCategory == null)
					{
						return this.NotFound();
					}

					// ToList fixes the list before the loop, since removing from the collection
					// being enumerated would break the iteration. Example: linked to X and Y, body
					// holds X and Z; only X is removed.
					foreach (var matchedValue in dealerCategory.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						dealerCategory.CustomProperties.Remove(matchedValue);
					}

					break;
				default:
					return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// Unknown ids leave nothing to remove, yet the save and the 204 still follow.
			this.UnitOfWork.Save();

			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
