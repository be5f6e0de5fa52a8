/*
 * Serves the admin role list and role create and delete over OData and Web API routes, each action
 * first rejecting requests with no admin user profile. Roles come from the authentication service,
 * while the per-role entity, property and admin-action permission rows live in repositories of the
 * unit of work obtained once in the constructor. Creating a role whose name starts with BRARETIA_
 * seeds its permissions by copying the rows of BRARETIA_User; deleting such a role removes those
 * rows and saves before the role itself is dropped. Built-in roles cannot be deleted.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Jalnotec.Admin.Controllers.Attributes;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Exceptions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Security;
using Jalnotec.Core.SystemSetting.Attributes;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Core.WebApi;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Jalnotec.Admin.Controllers.OData
{
	[ODataRoutePrefix("roles")]
	public class RolesController : ODataController
	{
		protected readonly IAuthenticationService AuthenticationService;
		protected readonly IUnitOfWork UnitOfWork;
		/// <summary>
		/// Camel-cased property names and ignored reference loops; used only by Default, which
		/// serializes through Json rather than the OData formatter.
		/// </summary>
		protected readonly JsonSerializerSettings JsonSerializerSettings;
		protected readonly WidgetsSettings WidgetsSettings;

		public RolesController(IAuthenticationService authenticationService, IUnitOfWorkFactory unitOfWorkFactory, WidgetsSettings widgetsSettings)
		{
			this.AuthenticationService = authenticationService;
			this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
			this.JsonSerializerSettings = new JsonSerializerSettings
			{
				ContractResolver = new CamelCasePropertyNamesContractResolver(),
				ReferenceLoopHandling = ReferenceLoopHandling.Ignore
			};
			this.WidgetsSettings = widgetsSettings;
		}

		[EnableQuery]
		public virtual IHttpActionResult Get()
		{
			if (AdminContext.Current.UserProfile == null)
			{
				return this.Unauthorized();
			}

			// Materialized so the IsReadonly flags set below stay on the same objects that are
			// later filtered and returned.
			var roles = this.AuthenticationService.GetAllRoles().ToArray();

			// Users in BRARETIA_System see every role editable; otherwise each tier can't edit the
			// roles above it: Implementers get System locked, Admins get System and Implementer
			// locked, and anyone else also gets Admin locked.
			if (!AdminContext.Current.IsUserInRole("BRARETIA_System"))
			{
				if (AdminContext.Current.IsUserInRole("BRARETIA_Implementer"))
				{
					roles.Where(o => o.RoleName.EqualsIgnoreCase("BRARETIA_System")).Each(o => o.IsReadonly = true);
				}
				else if (AdminContext.Current.IsUserInRole("BRARETIA_Admin"))
				{
					roles.Where(o => o.RoleName.EqualsIgnoreCase("BRARETIA_System") || o.RoleName.EqualsIgnoreCase("BRARETIA_Implementer")).Each(o => o.IsReadonly = true);
				}
				else
				{
					roles.Where(o => o.RoleName.EqualsIgnoreCase("BRARETIA_System") || o.RoleName.EqualsIgnoreCase("BRARETIA_Implementer") || o.RoleName.EqualsIgnoreCase("BRARETIA_Admin")).Each(o => o.IsReadonly = true);
				}
			}

			// All is true for an empty Website table too, so with no websites, or only Spire ones,
			// the four content roles are hidden. Example: two Spire websites hide them; one Spire
			// and one other website keep them.
			if (UnitOfWork.GetRepository<Website>().GetTable().All(o => o.CmsType == CmsType.Spire.ToString()))
			{
				roles = roles.Where(o => !o.RoleName.EqualsIgnoreCase("BRARETIA_ContentEditor") & !o.RoleName.EqualsIgnoreCase("BRARETIA_ContentApprover") & !o.RoleName.EqualsIgnoreCase("BRARETIA_ContentAdmin") & !o.RoleName.EqualsIgnoreCase("BRARETIA_FrontEndDev")).ToArray();
			}

			// CMS_ContentDeveloper is listed only when the advanced Spire CMS features setting is
			// on.
			if (!this.WidgetsSettings.AdvancedSpireCmsFeatures)
			{
				roles = roles.Where(o => !o.RoleName.EqualsIgnoreCase("CMS_ContentDeveloper")).ToArray();
			}

			return this.Ok(roles);
		}

		public virtual IHttpActionResult Post([FromBody] RoleDto entity)
		{
			if (AdminContext.Current.UserProfile == null)
			{
				return this.Unauthorized();
			}

			// The role is created for any name; only BRARETIA_ names get permission rows below.
			this.AuthenticationService.CreateRole(entity.RoleName);

			if (entity.RoleName.StartsWithIgnoreCase("BRARETIA_"))
			{
				var entityPermissionRepository = this.UnitOfWork.GetRepository<EntityPermission>();
				// Existing rows under the new name are cleared first so the copy from
				// BRARETIA_User doesn't sit beside leftover rows.
				entityPermissionRepository.BatchDelete(o => o.RoleName == entity.RoleName, 1000, 90);
				// Source rows are read without tracking and each becomes a new row with the same
				// flags under the new role name; all three copies are persisted by the single Save
				// below.
				entityPermissionRepository.GetTableAsNoTracking().Where(o => o.RoleName == "BRARETIA_User").Each(o => entityPermissionRepository.Insert(new EntityPermission { EntityConfigurationId = o.EntityConfigurationId, RoleName = entity.RoleName, CanCreate = o.CanCreate, CanView = o.CanView, CanEdit = o.CanEdit, CanDelete = o.CanDelete }));

				var propertyPermissionRepository = this.UnitOfWork.GetRepository<PropertyPermission>();
				propertyPermissionRepository.BatchDelete(o => o.RoleName == entity.RoleName, 10000, 90);
				propertyPermissionRepository.GetTableAsNoTracking().Where(o => o.RoleName == "BRARETIA_User").Each(o => propertyPermissionRepository.Insert(new PropertyPermission { PropertyConfigurationId = o.PropertyConfigurationId, RoleName = entity.RoleName, CanView = o.CanView, CanEdit = o.CanEdit }));

				var adminActionPermissionRepository = this.UnitOfWork.GetRepository<AdminActionPermission>();
				adminActionPermissionRepository.BatchDelete(o => o.RoleName == entity.RoleName, 1000, 90);
				adminActionPermissionRepository.GetTableAsNoTracking().Where(o => o.RoleName == "BRARETIA_User").Each(o => adminActionPermissionRepository.Insert(new AdminActionPermission { AdminActionConfigurationId = o.AdminActionConfigurationId, RoleName = entity.RoleName, PermissionType = o.PermissionType }));

				this.UnitOfWork.Save();
			}

			return this.Created(entity);
		}

		[HttpGet]
		[Route("api/v1/admin/roles/default")]
		public virtual IHttpActionResult Default()
		{
			if (AdminContext.Current.UserProfile == null)
			{
				return this.Unauthorized();
			}

			var entity = new RoleDto();

			return this.Json(entity, this.JsonSerializerSettings);
		}

		[HttpDelete]
		[Route("api/v1/admin/roles/delete")]
		public virtual IHttpActionResult Delete([FromUri] Guid[] ids)
		{
			if (AdminContext.Current.UserProfile == null)
			{
				return this.Unauthorized();
			}

			var roles = this.AuthenticationService.GetAllRoles();
			// Example: ids {A, B} where only A exists gives one match against two ids, so the
			// check below throws NotFoundException naming B. An empty ids array matches nothing,
			// passes the check and returns 204 without deleting anything.
			var rolesToDelete = roles.Where(x => ids.Any(i => i == x.Id));
			
			if (rolesToDelete.Count() != ids.Count())
			{
				throw new NotFoundException(typeof(RoleDto), ids.First(x => rolesToDelete.All(rd => rd.Id != x)));
			}
			
			var roleNamesToDelete = rolesToDelete.Select(x => x.RoleName).ToList();
			
			var builtInRoles = BuiltInRoles.GetBuiltInRoles();
			// Names are compared case-sensitively with the built-in list; one built-in role in the
			// request aborts before anything is deleted.
			if (roleNamesToDelete.Any(roleName => builtInRoles.Any(builtInRole => builtInRole == roleName)))
			{
				throw new AccessViolationException("Can't delete built in roles");
			}

			foreach (var roleName in roleNamesToDelete)
			{
				// Permission rows are removed and saved before the role itself, one role at a time
				// in request order.
				if (roleName.StartsWithIgnoreCase("BRARETIA_"))
				{
					this.UnitOfWork.GetRepository<EntityPermission>().BatchDelete(o => o.RoleName == roleName, 1000, 90);
					this.UnitOfWork.GetRepository<PropertyPermission>().BatchDelete(o => o.RoleName == roleName, 10000, 90);
					this.UnitOfWork.GetRepository<AdminActionPermission>().BatchDelete(o => o.RoleName == roleName, 1000, 90);
					this.UnitOfWork.Save();
				}

				this.AuthenticationService.DeleteRole(roleName);
			}
			
			return this.StatusCode(System.Net.HttpStatusCode.NoContent);
		}

		[Route("api/v1/admin/roles({key})")]
		public virtual IHttpActionResult Get([FromODataUri] Guid key)
		{
			if (AdminContext.Current.UserProfile == null)
			{
				return this.Unauthorized();
			}

			return this.Ok(new RoleDto());
		}
		
		[EnableQuery]
		[Route("api/v1/admin/roles/builtin")]
		public IHttpActionResult GetBuiltInRoles()
		{
			if (AdminContext.Current.UserProfile == null)
			{
				return this.Unauthorized();
			}
			
			// AsQueryable lets EnableQuery apply the request's OData query options to the built-in
			// name list.
			return this.Ok(BuiltInRoles.GetBuiltInRoles().AsQueryable());
		}
	}
}
