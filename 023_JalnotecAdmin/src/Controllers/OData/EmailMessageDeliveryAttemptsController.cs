/*
 * Publishes email message delivery attempt entities through OData and adds a bulk delete route
 * plus reading, linking and unlinking of each attempt's CustomProperties. Before touching custom
 * properties, every action fetches the "CustomProperties" property definition for
 * EmailMessageDeliveryAttempt. It returns 403 when CanView (reads) or CanEdit (link changes) is
 * false. Link changes find the attempt by key, eagerly load its custom properties, change that
 * collection and persist it with a single UnitOfWork.Save. The post-hook runs only after a
 * successful link creation.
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
    [ODataRoutePrefix("emailmessagedeliveryattempts")]
    [AdminApiAuthorization(typeof(EmailMessageDeliveryAttempt))]
    public class EmailMessageDeliveryAttemptsController : ODataBaseController<EmailMessageDeliveryAttempt>
	{
		public EmailMessageDeliveryAttemptsController(IUnitOfWorkFactory unitOfWorkFactory, System.Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider) {  }

		/// <summary>
		/// The ids bound from the URI are passed unchanged to the inherited Delete.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids) => this.Delete(ids);

		[SecureEnableQuery()]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			var propertyDefinition = this.GetPropertyDefinition("EmailMessageDeliveryAttempt", "CustomProperties");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// Where then SelectMany turns a missing attempt into an empty result, and the
			// unexecuted queryable is what gets returned.
			var StatementResult = this.Repository.GetTable().Where(o=>o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(StatementResult);
		}

		[SecureEnableQuery()]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			var propertyDefinition = this.GetPropertyDefinition("EmailMessageDeliveryAttempt", "CustomProperties");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// The inner Where restricts the match to properties linked to this attempt, so a
			// property id from another entity gives an empty SingleResult.
			var result = this.Repository.GetTable().Where(o=>o.Id == key).SelectMany(o=>o.CustomProperties.Where(p=>p.Id == custompropertyKey));
			return this.Ok(SingleResult.Create(result));
		}
		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Because Select is lazy, a malformed GUID string throws only when relatedKeys is
			// first enumerated, and every enumeration parses the strings again.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// This hook runs ahead of the navigation, permission and lookup checks, so it is
			// invoked even for requests that then fail.
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			IQueryable<EmailMessageDeliveryAttempt> entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var customPropertiesPropertyDefinition = this.GetPropertyDefinition("EmailMessageDeliveryAttempt", "CustomProperties");
				if (!customPropertiesPropertyDefinition.CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				// SingleOrDefault yields null for a missing key, which becomes 404 below; Include
				// makes the existing links available for the duplicate check.
				var entity = entities.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
				{
					return this.NotFound();
				}
				
				// Example: with keys X (already linked) and Y (no CustomProperty row), X is
				// skipped by Contains and Y never appears, so nothing changes and 204 is still
				// returned.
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

			this.UnitOfWork.Save();
			this.PostCreateRef(key, navigationProperty, relatedKeys);

			return this.StatusCode(HttpStatusCode.NoContent);
		}
		public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			IQueryable<EmailMessageDeliveryAttempt> entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var customPropertiesPropertyDefinition = this.GetPropertyDefinition("EmailMessageDeliveryAttempt", "CustomProperties");
				if (!customPropertiesPropertyDefinition.CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var entity = entities.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
				{
					return this.NotFound();
				}
				
				// ToList takes a snapshot before removal, because changing CustomProperties while
				// enumerating it would break the loop; requested ids that are not linked have no
				// effect.
				foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
					entity.CustomProperties.Remove(relatedEntity);
				}
			}
			else
			{
				return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			// Unlike CreateRef, deletion calls no pre- or post-hook; the single save commits every
			// removal.
			this.UnitOfWork.Save();
			
			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
