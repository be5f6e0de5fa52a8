/*
 * Serves CustomerProductSetProduct records over OData and lets callers read, attach and detach the
 * CustomProperty entities linked to each one. Reads check CanView and writes check CanEdit on the
 * CustomerProductSetProduct.CustomProperties definition before any data is touched. The write
 * actions load the record together with its collection, change the link set in memory, then
 * persist with UnitOfWork.Save. Only CreateRef runs the PreCreateRef and PostCreateRef hooks
 * around that work.
 */
using Microsoft.AspNet.OData.Routing;
using System.Linq;
using System.Web.Http;

using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.Controllers.ODataBase;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

using Microsoft.AspNet.OData;

using System;
using System.Collections.Generic;
using System.Net;

namespace Jalnotec.Admin.Controllers.OData
{
	[ODataRoutePrefix("customerproductsetproducts")]
	[AdminApiAuthorization(typeof(CustomerProductSetProduct))]
	public class CustomerProductSetProductsController : ODataBaseController<CustomerProductSetProduct>
	{
		public CustomerProductSetProductsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider) : base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// Maps HTTP DELETE on "delete" to the base Delete, with the ids array bound from the query
		/// string.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			return Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			if (!GetPropertyDefinition("CustomerProductSetProduct", "CustomProperties").CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}

			// Returned as an unexecuted query, with the record filter and flattening done in a
			// single query. A missing key returns an empty set, not 404.
			var queryable = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return Ok(queryable);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!GetPropertyDefinition("CustomerProductSetProduct", "CustomProperties").CanView)
			{
				return StatusCode(HttpStatusCode.Forbidden);
			}

			// The inner filter restricts the record's own collection, so a property id linked only
			// to some other record yields nothing.
			var result = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			return Ok(SingleResult.Create(result));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Guid.Parse is deferred until enumeration, so bad input throws FormatException
			// wherever relatedKeys is first read, possibly in PreCreateRef.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			PreCreateRef(key, navigationProperty, relatedKeys);

			var query = Repository.GetTable().Where(x => x.Id.Equals(key));

			// ToLowerInvariant makes the name check case-insensitive. Every other navigation
			// property falls to the 501 branch.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!GetPropertyDefinition("CustomerProductSetProduct", "CustomProperties").CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}

				// SingleOrDefault returns null when no record has this key, which is answered with
				// 404. The collection is requested with the record so the Contains check runs
				// against its current links.
				var item = query.Include(x => x.CustomProperties).SingleOrDefault();
				if (item == null)
				{
					return NotFound();
				}

				// The ids go through the CustomProperty table, so duplicates collapse and unknown
				// ids vanish. For links {A} and body [B, A, Z], only B is added, since Z has no
				// row and A is already linked.
				var relatedItems = UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
				foreach (var relatedItem in relatedItems)
				{
					if (!item.CustomProperties.Contains(relatedItem))
					{
						item.CustomProperties.Add(relatedItem);
					}
				}
			}
			else
			{
				return StatusCode(HttpStatusCode.NotImplemented);
			}

			// A 403, 404 or 501 return leaves before this point, so nothing is saved and
			// PostCreateRef is not called.
			UnitOfWork.Save();

			PostCreateRef(key, navigationProperty, relatedKeys);

			return StatusCode(HttpStatusCode.NoContent);
		}
		
		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			var query = Repository.GetTable().Where(x => x.Id.Equals(key));

			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!GetPropertyDefinition("CustomerProductSetProduct", "CustomProperties").CanEdit)
				{
					return StatusCode(HttpStatusCode.Forbidden);
				}

				var item = query.Include(x => x.CustomProperties).SingleOrDefault();
				if (item == null)
				{
					return NotFound();
				}

				// The matches are copied before the loop, so removal can't break the enumeration.
				// Ids not currently linked are ignored, as with links {A, B} and body [A, Q],
				// which leaves {B}.
				foreach (var relatedItem in item.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
					item.CustomProperties.Remove(relatedItem);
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
