/*
 * Serves DealerProduct entities over OData and edits the set of CustomProperty records linked to
 * each product. Reading linked properties needs CanView on the CustomProperties property, and
 * changing links needs CanEdit on it. Changes follow the same order every time: parse the body
 * keys, check rights, load the product with its properties, update the collection, save once and
 * return 204. Repository, UnitOfWork, Delete and the hooks come from ODataBaseController.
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
	/// Dealer Products
	/// </summary>
	[ODataRoutePrefix("dealerproducts")]
	[AdminApiAuthorization(typeof(DealerProduct))]
	public class DealerProductsController : ODataBaseController<DealerProduct>
	{
		/// <summary>
		/// DealerProducts
		/// </summary>
		public DealerProductsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// Deletes several products in one request through the inherited Delete.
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
			// Without view rights the action stops at 403.
			if (!this.GetPropertyDefinition("DealerProduct", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			// Yields the linked properties of the keyed product, or an empty set when no product
			// has that key.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("DealerProduct", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			// Applies both keys inside one query, so an unrelated property id gives an empty
			// result.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			return this.Ok(SingleResult.Create(result));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Parsing happens on enumeration, so a malformed string fails later, at the first use
			// of relatedKeys.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			// Because this runs ahead of every check, it also fires for requests that later return
			// 403, 404 or 501.
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			// The lowered name is compared, so the casing of the route segment does not matter;
			// other names get 501.
			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					if (!this.GetPropertyDefinition("DealerProduct", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
					// A null result means no product has this key, and the request returns 404.
					var dealerProduct = query.Include(x => x.CustomProperties).SingleOrDefault();
					if (dealerProduct == null)
					{
						return this.NotFound();
					}

					// Looks up the posted ids as CustomProperty rows; ids without a row drop out
					// here.
					var matches = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
					foreach (var item in matches)
					{
						// Example: the product holds P and the body posts P and Q; only Q is
						// added.
						if (!dealerProduct.CustomProperties.Contains(item))
						{
							dealerProduct.CustomProperties.Add(item);
						}
					}

					break;
				default:
					return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			this.UnitOfWork.Save();

			// The hook runs after the save, with the same parsed keys.
			this.PostCreateRef(key, navigationProperty, relatedKeys);

			return this.StatusCode(HttpStatusCode.NoContent);
		}

		/// <summary>
		/// Detaches the posted properties from the product; the properties themselves are kept, and
		/// no hooks are called.
		/// </summary>
		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					if (!this.GetPropertyDefinition("DealerProduct", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
					var dealerProduct = query.Include(x => x.CustomProperties).SingleOrDefault();
					if (dealerProduct == null)
					{
						return this.NotFound();
					}

					// The match list is materialized before removing so the loop does not iterate
					// the collection it changes. Example: the product holds P and Q and the body
					// posts Q and R; Q is removed, and R is ignored.
					foreach (var matchedValue in dealerProduct.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						dealerProduct.CustomProperties.Remove(matchedValue);
					}

					break;
				default:
					return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// All removals are committed together in this one save.
			this.UnitOfWork.Save();

			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
