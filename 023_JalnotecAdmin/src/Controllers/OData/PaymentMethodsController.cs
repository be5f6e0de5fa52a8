/*
 * Serves PaymentMethod records over OData under the paymentmethods prefix, on top of an archivable
 * base controller. Besides bulk delete, it offers bulk archive and access to the CustomProperties
 * navigation. Reads return CustomProperty queries filtered by the payment method key. CreateRef
 * and DeleteRef load the payment method with its links, edit that collection and save through the
 * unit of work. Access to CustomProperties is checked against the PaymentMethod property
 * definition on each action, with CanView for reads and CanEdit for link changes, and a denied
 * check returns 403.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Admin.ODataExtensions;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;

namespace Jalnotec.Admin.Controllers.OData
{
	using Jalnotec.Admin.Attributes;
	
	[ODataRoutePrefix("paymentmethods")]
	[Jalnotec.Admin.Attributes.AdminApiAuthorization(typeof(PaymentMethod))]
	public class PaymentMethodsController : ODataArchivableController<PaymentMethod>
	{
		public PaymentMethodsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider) { }
		
		/// <summary>
		/// Bulk archive, exposed as an HTTP DELETE on the archive route. It forwards the URI-bound
		/// ids to the inherited Archive with an empty ODataActionParameters, so no extra action
		/// parameters reach it.
		/// </summary>
		[HttpDelete]
		[ODataRoute("archive")]
		public virtual IHttpActionResult ArchiveRoute([FromUri]Guid[] ids)
		{
			return Archive(ids, new ODataActionParameters());
		}

		/// <summary>
		/// Permanent bulk delete, kept separate from archive and delegated to the base Delete.
		/// </summary>
		[HttpDelete]
		[ODataRoute("delete")]
		public virtual IHttpActionResult DeleteRoute([FromUri]Guid[] ids)
		{
			return Delete(ids);
		}

		[SecureEnableQuery]
		public IHttpActionResult GetCustomProperties([FromODataUri] Guid key)
		{
			if (!this.GetPropertyDefinition("PaymentMethod", "CustomProperties").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// An unknown payment method key yields an empty result rather than NotFound, because
			// the filter runs before SelectMany.
			var result = Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("PaymentMethod", "CustomProperties").CanView)
				return StatusCode(HttpStatusCode.Forbidden);

			// Both the owning payment method key and the property key must match for the
			// SingleResult to contain an element.
			var result = SingleResult.Create(Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey)));
			return Ok(result);
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri]Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// The strings are parsed only when relatedKeys is enumerated, first possibly inside
			// PreCreateRef, so a bad GUID string throws from there.
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			// The hook runs ahead of the navigation and permission checks, so it is invoked even
			// for requests answered with 403, 404 or 501.
			this.PreCreateRef(key, navigationProperty, relatedKeys);
			IQueryable<PaymentMethod> entitySet = Repository.GetTable().Where(x => x.Id.Equals(key));
			// Lower-casing makes the match case-insensitive. Unsupported navigation properties
			// return 501 without saving.
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("PaymentMethod", "CustomProperties").CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);

				// Eager-loads the existing CustomProperties so the duplicate check works against
				// the current links.
				PaymentMethod entity = entitySet.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
					return NotFound();
				
				// Looks up the requested ids in the CustomProperty repository of the same unit of
				// work. Ids that are not found add nothing and cause no error.
				foreach (var relatedEntity in this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id)))
				{
					// Skips properties already linked. For example, links {A} with keys [A, B] end
					// as {A, B}.
					if (!entity.CustomProperties.Contains(relatedEntity))
						entity.CustomProperties.Add(relatedEntity);
				}
				
			}
			else
				return StatusCode(HttpStatusCode.NotImplemented);

			// The single commit point. Every early return above leaves the database unchanged, and
			// PostCreateRef follows only a completed save.
			this.UnitOfWork.Save();
			this.PostCreateRef(key, navigationProperty, relatedKeys);
			return StatusCode(HttpStatusCode.NoContent);
		}

		/// <summary>
		/// Reverse of CreateRef: it unlinks the given CustomProperty ids from the payment method
		/// and does not invoke the pre or post hooks.
		/// </summary>
		public IHttpActionResult DeleteRef([FromODataUri]Guid key, string navigationProperty, [FromBody]IEnumerable<string> relatedKeyStrings)
		{
			Guid guid = key;
			IEnumerable<Guid> relatedKeys = relatedKeyStrings.Select(Guid.Parse);
			IQueryable<PaymentMethod> entitySet = Repository.GetTable().Where(x => x.Id.Equals(guid));
			if (navigationProperty.ToLowerInvariant() == "customproperties")
			{
				if (!this.GetPropertyDefinition("PaymentMethod", "CustomProperties").CanEdit)
					return StatusCode(HttpStatusCode.Forbidden);

				PaymentMethod entity = entitySet.Include(x => x.CustomProperties).SingleOrDefault();
				if (entity == null)
					return NotFound();
				
				// The filtered links are materialised with ToList before removal, so the
				// collection is not modified while it is being enumerated. For example, links {A,
				// B} with keys [B, C] leave {A}.
				foreach (var relatedEntity in entity.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
				{
					entity.CustomProperties.Remove(relatedEntity);
				}
				
			}
			else
				return StatusCode(HttpStatusCode.NotImplemented);

			this.UnitOfWork.Save();
			return StatusCode(HttpStatusCode.NoContent);
		}
	}
}
