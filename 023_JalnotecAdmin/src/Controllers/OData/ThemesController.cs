/*
 * Exposes themes over OData, with read access to a theme's custom properties and endpoints that
 * link or unlink existing custom properties by id. Each custom-property action first checks the
 * Theme CustomProperties definition: reads need CanView and link changes need CanEdit, otherwise
 * 403 is returned. Link changes load the theme with its collection, change it in memory and
 * persist it through the unit of work's Save. Creating links is wrapped by the base class's
 * PreCreateRef and PostCreateRef hooks. Navigation names other than customproperties get 501.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
	[ODataRoutePrefix("themes")]
	[AdminApiAuthorization(typeof(Theme))]
	public class ThemesController : ODataBaseController<Theme>
	{
		public ThemesController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri] Guid[] ids)
		{
			return this.Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			if (!this.GetPropertyDefinition("Theme", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// Stays an unexecuted query so SecureEnableQuery can apply OData options; an unknown
			// theme key yields an empty collection, not 404.
			var items = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(items);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("Theme", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			var item = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			// Wraps the possibly empty query as a single-entity result instead of materialising it
			// here.
			return this.Ok(SingleResult.Create(item));
		}

		[HttpPost]
		[HttpPut]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Select is deferred, so Guid.Parse runs on each string only when relatedKeys is
			// enumerated, and a malformed string throws at that point.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			this.PreCreateRef(key, navigationProperty, relatedKeys);
			IQueryable<Theme> query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("Theme", "CustomProperties").CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var record = query.Include(x => x.CustomProperties).SingleOrDefault();
				if (record == null)
				{
					return this.NotFound();
				}

				// Ids with no matching custom property are skipped. The Contains check keeps links
				// unique: with keys A and B, and A already linked, only B is added.
				foreach (CustomProperty item in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
					if (!record.CustomProperties.Contains(item))
					{
						record.CustomProperties.Add(item);
					}
				}
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			this.UnitOfWork.Save();
			// Reached only after Save returns, so the hook runs once the new links are stored.
			this.PostCreateRef(key, navigationProperty, relatedKeys);
			return this.StatusCode(HttpStatusCode.NoContent);
		}

		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			IQueryable<Theme> query = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (string.Equals(navigationProperty, "customproperties", StringComparison.OrdinalIgnoreCase))
			{
				if (!this.GetPropertyDefinition("Theme", "CustomProperties").CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var record = query.Include(x => x.CustomProperties).SingleOrDefault();
				if (record == null)
				{
					return this.NotFound();
				}

				// ToList takes a snapshot of the matches first, because removing from the
				// collection while enumerating it would throw. Ids that are not currently linked
				// are ignored.
				foreach (CustomProperty item in record.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
					record.CustomProperties.Remove(item);
				}
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			this.UnitOfWork.Save();
			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
