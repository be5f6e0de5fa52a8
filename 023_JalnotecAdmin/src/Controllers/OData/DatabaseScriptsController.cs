/*
 * Serves DatabaseScript entities over OData and manages their many-to-many link to CustomProperty
 * records. Read actions first check view rights on the CustomProperties property, then return a
 * query filtered by the script key. Link and unlink actions parse GUID strings from the request
 * body, check edit rights, load the script with its properties, change that collection and commit
 * it through the UnitOfWork. ODataBaseController supplies the Repository, UnitOfWork, Delete, the
 * ref hooks and the permission lookup.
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
	/// Database Scripts
	/// </summary>
	[ODataRoutePrefix("databasescripts")]
	[AdminApiAuthorization(typeof(DatabaseScript))]
	public class DatabaseScriptsController : ODataBaseController<DatabaseScript>
	{
		/// <summary>
		/// DatabaseScripts
		/// </summary>
		public DatabaseScriptsController(IUnitOfWorkFactory unitOfWorkFactory, Lazy<IEntityDefinitionProvider> entityDefinitionProvider)
			: base(unitOfWorkFactory, entityDefinitionProvider)
		{
		}

		/// <summary>
		/// Bulk delete on the "delete" route: the ids come from the query string and the inherited
		/// Delete does the work.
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
			// A false CanView answers 403 before any query is built.
			if (!this.GetPropertyDefinition("DatabaseScript", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			// Filters to the one script and flattens its properties, so an unknown key gives an
			// empty result, not 404.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties);
			return this.Ok(result);
		}

		[SecureEnableQuery]
		[ODataRoute("({key})/customproperties({custompropertyKey})")]
		public IHttpActionResult GetCustomProperty(Guid key, Guid custompropertyKey)
		{
			if (!this.GetPropertyDefinition("DatabaseScript", "CustomProperties").CanView)
			{
				return this.StatusCode(HttpStatusCode.Forbidden);
			}
			// Narrowed to one property id, so a property that is not linked to this script gives
			// an empty sequence.
			var result = this.Repository.GetTable().Where(o => o.Id == key).SelectMany(o => o.CustomProperties.Where(p => p.Id == custompropertyKey));
			return this.Ok(SingleResult.Create(result));
		}

		[AcceptVerbs("POST", "PUT")]
		public IHttpActionResult CreateRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			// Select is deferred, so a malformed string throws FormatException only when
			// relatedKeys is first enumerated.
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			// Runs before the navigation name and edit rights are checked, so it also runs for
			// requests that end in 403, 404 or 501.
			this.PreCreateRef(key, navigationProperty, relatedKeys);

			var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			// Lowered so that any casing of "customproperties" matches; any other name returns 501
			// and saves nothing.
			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					if (!this.GetPropertyDefinition("DatabaseScript", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
					// SingleOrDefault gives null for an unknown key, which is answered with 404.
					var databaseScript = query.Include(x => x.CustomProperties).SingleOrDefault();
					if (databaseScript == null)
					{
						return this.NotFound();
					}

					// Keys that match no CustomProperty row are skipped without error, and the
					// request still ends in 204.
					var matches = this.UnitOfWork.GetRepository<CustomProperty>().GetTable().Where(x => relatedKeys.Contains(x.Id));
					foreach (var item in matches)
					{
						// Example: the script is linked to A and the body holds A and B; A is
						// skipped, B is added, and the script ends linked to A and B.
						if (!databaseScript.CustomProperties.Contains(item))
						{
							databaseScript.CustomProperties.Add(item);
						}
					}

					break;
				default:
					return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			this.UnitOfWork.Save();

			// Runs only after Save returns, so it sees the committed links.
			this.PostCreateRef(key, navigationProperty, relatedKeys);

			return this.StatusCode(HttpStatusCode.NoContent);
		}

		/// <summary>
		/// Removes links only and leaves the CustomProperty rows in place; unlike CreateRef, it
		/// calls no hooks.
		/// </summary>
		public IHttpActionResult DeleteRef([FromODataUri] Guid key, string navigationProperty, [FromBody] IEnumerable<string> relatedKeyStrings)
		{
			var relatedKeys = relatedKeyStrings.Select(Guid.Parse);

			var query = this.Repository.GetTable().Where(x => x.Id.Equals(key));

			switch (navigationProperty.ToLowerInvariant())
			{
				case "customproperties":
					if (!this.GetPropertyDefinition("DatabaseScript", "CustomProperties").CanEdit)
					{
						return this.StatusCode(HttpStatusCode.Forbidden);
					}
					var databaseScript = query.Include(x => x.CustomProperties).SingleOrDefault();
					if (databaseScript == null)
					{
						return this.NotFound();
					}

					// ToList copies the matches first so that removing items does not change the
					// sequence being looped over. Example: linked to A and B, body holds A and C;
					// A is removed, C is ignored and B stays.
					foreach (var matchedValue in databaseScript.CustomProperties.Where(x => relatedKeys.Contains(x.Id)).ToList())
					{
						databaseScript.CustomProperties.Remove(matchedValue);
					}

					break;
				default:
					return this.StatusCode(HttpStatusCode.NotImplemented);
			}

			this.UnitOfWork.Save();

			return this.StatusCode(HttpStatusCode.NoContent);
		}
	}
}
