/*
 * Builds the IdentityServer3 scope list: two enabled resource scopes that carry preferred_username
 * and role claims, then the library's standard scopes and offline access.
 */
using System.Collections.Generic;
using IdentityServer3.Core.Models;

namespace Jalnotec.IdentityServer
{
	public static class Scopes
	{
		public static List<Scope> Get()
		{
			var list = new List<Scope>
					   {
							new Scope
							{
								Enabled = true,
								Name = "iscapi",
								Description = "Access to BRARETIA API",
								Type = ScopeType.Resource,
								Claims = new List<ScopeClaim>
										{
											new ScopeClaim("preferred_username", false),
											new ScopeClaim("role", false)
										}
							},
							new Scope
							{
								Enabled = true,
								Name = "braretia_admin_api",
								Description = "Access to BRARETIA Admin",
								Type = ScopeType.Resource,
								Claims = new List<ScopeClaim>
										{
											new ScopeClaim("preferred_username", false),
											new ScopeClaim("role", false)
										}
							}
					   };
			// The standard scopes go after the two custom scopes, so the custom ones come first in
			// the list.
			list.AddRange(StandardScopes.All);
			// Offline access is appended on its own, after the standard set.
			list.Add(StandardScopes.OfflineAccess);
			// Each call builds a new list, so adding or removing entries does not affect later
			// calls.
			return list;
		}
	}
}
