/*
 * Answers admin questions for one request: the user's profile, roles, console access and whether
 * PII data may be shown. Each answer is loaded into a field on first use and reused afterwards.
 * Every lookup starts from GetAdminIdentity, which yields an identity only for an authenticated
 * admin user. The PII checks combine the active "PII Region" system list values with the region on
 * a user's profile.
 */
namespace Jalnotec.Admin
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Security.Principal;

	using Jalnotec.Common.Dependencies;
	using Jalnotec.Common.Extensions;
	using Jalnotec.Common.HttpUtilities;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Plugins.Security;
	using Jalnotec.Core.Security;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Repositories.Interfaces;

	public class AdminContextFromRequest : IAdminContext
	{
		private IList<SystemListValue> piiRegions;

		private IList<string> roles;
		private AdminUserProfile userProfile;

		/// <summary>
		/// Records that a lookup was tried, so a missing identity or profile keeps returning null
		/// without querying again.
		/// </summary>
		private bool evaluatedUserProfile;

		public AdminUserProfile UserProfile
		{
			get
			{
				if (this.userProfile is not null || this.evaluatedUserProfile)
				{
					return this.userProfile;
				}

				this.evaluatedUserProfile = true;

				var adminIdentity = this.GetAdminIdentity();
				if (adminIdentity == null)
				{
					return null;
				}

				var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
				// The profile repository is searched by the name with its admin prefix removed.
				var actualAdminUserName = AdminUserNameHelper.RemovePrefix(adminIdentity.Name);
				this.userProfile = unitOfWork.GetTypedRepository<IAdminUserProfileRepository>().GetByUserName(actualAdminUserName);
				return this.userProfile;
			}
		}

		/// <summary>
		/// Empty when no admin is signed in. Otherwise it holds the role names from the
		/// authentication service for the full identity name, cached after the first read.
		/// </summary>
		public IList<string> Roles => this.roles != null ? this.roles : this.roles = (this.GetAdminIdentity() == null ? new List<string>() : DependencyLocator.Current.GetInstance<IAuthenticationService>().GetRolesForUser(this.GetAdminIdentity().Name).Select(o => o.RoleName).ToList());

		private IList<SystemListValue> PiiRegions => this.piiRegions ?? (this.piiRegions = GetPiiRegions().ToList());

		public bool IsUserInRole(string roleName)
		{
			return this.Roles.Any(o => o.EqualsIgnoreCase(roleName));
		}

		public bool UserIsAllowedInConsole()
		{
			var roles = this.Roles;

			return this.RolesAllowConsoleAccess(roles);
		}

		public bool RolesAllowConsoleAccess(IEnumerable<string> roles)
		{
			// BRARETIA_Integration is excluded even though it starts with braretia_. The prefix check
			// ignores case. Example: [BRARETIA_Integration] gives false, and [cms_editor] gives true.
			return roles.Any(o => !o.EqualsIgnoreCase("BRARETIA_Integration") && (o.StartsWith("braretia_", StringComparison.OrdinalIgnoreCase) || o.StartsWith("cms_", StringComparison.OrdinalIgnoreCase)));
		}

		private IIdentity GetAdminIdentity()
		{
			var identity = HttpContextProvider.Current.HttpContext?.User?.Identity;
			return identity is { IsAuthenticated: true } && AdminUserNameHelper.IsAdminUser(identity.Name) ? identity : null;
		}

		private static IEnumerable<SystemListValue> GetPiiRegions()
		{
			return DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>()
				.GetUnitOfWork().GetTypedRepository<ISystemListRepository>()
				.GetActiveSystemListValues("PII Region");
		}

		public bool IsUserInPiiRegions(string userName = null)
		{
			return this.CanUserSeePiiData(userName);
		}

		public bool CanUserSeePiiData(string userName = null)
		{
			// With no named user and no signed-in admin there is no profile to check, so access is
			// granted.
			if (userName.IsBlank() && this.GetAdminIdentity() == null)
			{
				return true;
			}

			bool IsRestricted(SystemListValue value) => value.AdditionalInfo.EqualsIgnoreCase("Y");
			bool IsDeactivated(SystemListValue value) => value.Archived().Compile().Invoke(value);

			// Grants access when every restricted region is deactivated, including when the list
			// is empty. Example: with region A (restricted, active) and region B (unrestricted),
			// this check fails and the user's region decides the result: A gives true, while B or
			// no region gives false.
			var noRestrictedPiiRegions = this.PiiRegions.All(o => !IsRestricted(o) || IsDeactivated(o));
			if (noRestrictedPiiRegions)
			{
				return true;
			}

			var currentPiiRegionId = this.GetCurrentPiiRegionId(userName);
			return this.PiiRegions.Any(o => o.Id == currentPiiRegionId && IsRestricted(o) && !IsDeactivated(o));
		}

		private Guid? GetCurrentPiiRegionId(string userName = null)
		{
			// Read before the branch, so the signed-in profile is loaded even when a named user's
			// value replaces it. A named user with no profile yields null.
			var currentUserPiiRegionId = this.UserProfile?.PiiRegionId;

			if (userName.IsBlank())
			{
				return currentUserPiiRegionId;
			}

			var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
			var userToValidate = unitOfWork.GetTypedRepository<IAdminUserProfileRepository>().GetByUserName(userName);
			currentUserPiiRegionId = userToValidate?.PiiRegionId;
			return currentUserPiiRegionId;
		}
	}
}
