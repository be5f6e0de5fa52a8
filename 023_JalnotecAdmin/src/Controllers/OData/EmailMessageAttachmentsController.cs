/*
 * Serves email message attachment entities over OData with a bulk delete route plus actions that
 * read, link and unlink each attachment's CustomProperties. Each custom-property action first gets
 * the "CustomProperties" property definition for EmailMessageAttachment. It refuses with 403 when
 * reading (for gets) or editing (for link changes) is denied. Linking and unlinking support only
 * the customproperties navigation, compared case-insensitively; any other name gets 501 Not
 * Implemented. The controller mutates the eagerly loaded collection and saves once through the
 * unit of work.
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
    [ODataRoutePrefix("emailmessageattachments")]
    [AdminApiAuthorization(typeof(EmailMessageAttachment))]
    public class EmailMessageAttachmentsController : ODataBaseController<EmailMessageAttachment>
	{
		public EmailMessageAttachmentsController(IUnitOfWorkFactory unitOfWorkFactory, System.Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider) {  }

		/// <summary>
		/// Ids arrive from the query string and go straight to the base class Delete.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids) => this.Delete(ids);

		[SecureEnableQuery()]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			var propertyDefinition = this.GetPropertyDefinition("EmailMessageAttachment", "CustomProperties");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			// An unknown key yields an empty collection rather than 404, since the Where simply
			// matches no attachment before SelectMany.
			var StatementResult = this.Repository.GetTable().Where(o=>o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(StatementResult);
		}

		[SecureEnableQuery()]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			var propertyDefinition = this.GetPropertyDefinition("EmailMessageAttachment", "CustomProperties");
			if (!propertyDefinition.CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}

			var result = this.Repository.GetTable().Where(o=>o.Id == key).SelectMany(o=>o.CustomProperties.Where(p=>p.Id == custompropertyKey));
			// SingleResult wraps the zero-or-one matching property; the custom property must
			// belong to this attachment, not merely exist.
			return this.Ok(SingleResult.Create(result));
		}
		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Parsing is deferred: a bad string makes Guid.Parse throw at first enumeration, not
			// on this line.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// The pre-hook is called before any check below, so it runs even for requests that end
			// in 501, 403 or 404.
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			IQueryable<EmailMessageAttachment> entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var customPropertiesPropertyDefinition = this.GetPropertyDefinition("EmailMessageAttachment", "CustomProperties");
				if (!customPropertiesPropertyDefinition.CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var entity = entities.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
				{
					return this.NotFound();
				}
				
				// Contains keeps an already linked property from being added twice; unknown ids
				// simply return no row and are ignored without error.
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

			// One save commits every added link, and PostCreateRef is reached only if that save
			// returns.
			this.UnitOfWork.Save();
			this.PostCreateRef(key, navigationProperty, relatedKeys);

			return this.StatusCode(HttpStatusCode.NoContent);
		}
		public IHttpActionResult DeleteRef([FromODataUri] System.Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			IQueryable<EmailMessageAttachment> entities = this.Repository.GetTable().Where(x => x.Id.Equals(key));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				var customPropertiesPropertyDefinition = this.GetPropertyDefinition("EmailMessageAttachment", "CustomProperties");
				if (!customPropertiesPropertyDefinition.CanEdit)
				{
					return this.StatusCode(HttpStatusCode.Forbidden);
				}

				var entity = entities.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
				{
					return this.NotFound();
				}
				
				// The matches are copied with ToList, since removing from the collection being
				// enumerated would invalidate its enumerator; ids not linked are skipped.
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
