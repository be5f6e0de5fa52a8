/*
 * Exposes email message address entities over OData and adds three things to the base controller:
 * a bulk delete route, reads of each address's CustomProperties, and linking and unlinking of
 * those properties. Every custom-property action first looks up the "CustomProperties" property
 * definition for EmailMessageAddress. It answers 403 Forbidden when reading is not allowed (for
 * reads) or editing is not allowed (for link changes). Link changes load the address with its
 * collection, change it in memory and commit with one UnitOfWork.Save call.
 */
using System;
using System.Web.Http;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.ODataExtensions;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.QueryBuilder;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Admin.Controllers.OData
{
    [ODataRoutePrefix("emailmessageaddresses")]
    [AdminApiAuthorization(typeof(EmailMessageAddress))]
    public class EmailMessageAddressesController : ODataBaseController<EmailMessageAddress>
	{
		public EmailMessageAddressesController(IUnitOfWorkFactory unitOfWorkFactory, System.Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider) {  }

		/// <summary>
		/// The "delete" route takes the ids from the query string and hands them to the base
		/// Delete, so the deletion rules live there.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids) => this.Delete(ids);

		[SecureEnableQuery()]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			var propertyDefinition = this.GetPropertyDefinition("EmailMessageAddress", "CustomProperties");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// Filtering by key before SelectMany gives an empty set, not an error, when no address
			// has that id, and the query is returned unexecuted.
			var StatementResult = this.Repository.GetTable().Where(o=>o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(StatementResult);
		}

		[SecureEnableQuery()]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			var propertyDefinition = this.GetPropertyDefinition("EmailMessageAddress", "CustomProperties");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			var result = this.Repository.GetTable().Where(o=>o.Id == key).SelectMany(o=>o.CustomProperties.Where(p=>p.Id == custompropertyKey));
			return this.Ok(SingleResult.Create(result));
		}
		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Select is deferred, so Guid.Parse throws on a malformed key string only when
			// relatedKeys is first enumerated, and it parses again on each enumeration.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// The pre-hook runs before the navigation-name, permission and existence checks, so it
			// also sees requests later rejected with 501, 403 or 404.
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			IQueryable<EmailMessageAddress> entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var customPropertiesPropertyDefinition = this.GetPropertyDefinition("EmailMessageAddress", "CustomProperties");
				if (!customPropertiesPropertyDefinition.CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				// Include loads the current links, so the Contains check below compares against
				// actual membership.
				var entity = entities.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
				{
					return this.NotFound();
				}
				
				// Ids with no matching CustomProperty row are skipped silently: for keys A
				// (already linked) and B (no such row) nothing changes and the reply is still 204.
				foreach (var relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
					if (!entity.CustomProperties.Contains(relatedEntity))
					{
						entity.CustomProperties.Add(relatedEntity);
					}
				}
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
            }

			// All additions are committed together, and only after that does the post-hook run.
			this.UnitOfWork.Save();
			this.PostCreateRef(key, navigationProperty, relatedKeys);

			return this.StatusCode(HttpStatusCode.NoContent);
		}
		public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			IQueryable<EmailMessageAddress> entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var customPropertiesPropertyDefinition = this.GetPropertyDefinition("EmailMessageAddress", "CustomProperties");
				if (!customPropertiesPropertyDefinition.CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var entity = entities.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
				{
					return this.NotFound();
				}
				
				// ToList copies the matches first, because removing from CustomProperties while
				// iterating it would break the iteration; keys that are not currently linked are
				// ignored.
				foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
					entity.CustomProperties.Remove(relatedEntity);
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
