/*
 * Pulls a roles clause out of an OData $filter string, filters a UserProfile query to users
 * holding those roles, and writes the reduced filter back to the query parameters.
 * ExtractRolesFromFilter edits the filter through its ref parameter and returns the role names.
 * Those names go to ApplyRolesFilter, and the edited filter goes to UpdateFilter. UpdateFilter
 * drops $filter when what remains is blank or just "()".
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Data.Entities;
using Microsoft.Extensions.Primitives;

namespace Jalnotec.Admin.ODataExtensions
{
    public static class UserProfilesODataHelper
    {
        /// <summary>
        /// Example: "(Roles eq 'Admin' or Roles eq 'Editor') and (Name eq 'x')" returns
        /// ["Admin","Editor"] and leaves filter as "(Name eq 'x')".
        /// </summary>
        public static List<string> ExtractRolesFromFilter(ref string filter)
        {
            var result = new List<string>();

            if (filter.IsBlank())
            {
                return result;
            }

            var rolesFilter = string.Empty;
            var rolesFilterEndIndex = -1;

            // A roles clause preceded by " and " is tried first; its removal takes that leading "
            // and " along with the clause.
            var rolesFilterStartIndex = filter.IndexOf(" and (roles", System.StringComparison.OrdinalIgnoreCase);
            if (rolesFilterStartIndex == -1)
            {
                rolesFilterStartIndex = filter.IndexOf("(roles", System.StringComparison.OrdinalIgnoreCase);
                if (rolesFilterStartIndex == -1)
                {
                    return result;
                }

                // For a clause at the start, the end is the following ") and ", so the trailing "
                // and " is removed instead.
                rolesFilterEndIndex = filter.IndexOf(") and ", rolesFilterStartIndex, System.StringComparison.OrdinalIgnoreCase);
            }

            // A length of 1 covers only the closing parenthesis; with ") and " the removed span
            // also covers the " and " after it.
            int andLength = 1;
            if (rolesFilterEndIndex > -1)
            {
                andLength = ") and ".Length;
            }
            else
            {
                // Example: "Name eq 'x' and (Roles eq 'Admin')" ends at the first ')' after the
                // start, so " and (Roles eq 'Admin')" is removed.
                rolesFilterEndIndex = filter.IndexOf(')', rolesFilterStartIndex);
            }

            // When no end is found, the filter is left unchanged and rolesFilter stays empty, so
            // an empty list is returned.
            if (rolesFilterEndIndex > -1)
            {
                rolesFilter = filter.Substring(rolesFilterStartIndex, rolesFilterEndIndex - rolesFilterStartIndex + andLength);
                filter = filter.Remove(rolesFilterStartIndex, rolesFilterEndIndex - rolesFilterStartIndex + andLength);
            }
            
            // The searches above ignore case, but these replacements are case-sensitive, so only
            // "Roles eq " is stripped; the role names are what remain between " or " separators.
            result = rolesFilter
                .Replace(" and ", string.Empty)
                .Replace("(", string.Empty)
                .Replace(")", string.Empty)
                .Replace("Roles eq ", string.Empty)
                .Replace("'", string.Empty)
                .Split(new[] { " or " }, System.StringSplitOptions.RemoveEmptyEntries)
                .ToList();

            return result;
        }

        public static IQueryable<UserProfile> ApplyRolesFilter(
            IQueryable<UserProfile> query,
            IEnumerable<string> roles,
            IAuthenticationService authenticationService)
        {
            // The users holding any of the roles come from the authentication service, and
            // profiles are then matched by UserName.
            var userNames = authenticationService.GetAllUsersWithRoles(roles).ToArray();
            // When no user holds any of the roles, the query returns no users.
            if (!userNames.Any())
            {
                return query.Where(o => false);
            }

            return query.Where(o => userNames.Contains(o.UserName));
        }

        public static void UpdateFilter(NameValueCollection parsedQueryString, string filter)
        {
            // "()" is treated as an empty filter, so $filter is removed rather than sent with
            // nothing inside.
            if (filter.IsBlank() || filter.Equals("()"))
            {
                parsedQueryString.Remove("$filter");
                return;
            }

            parsedQueryString.Set("$filter", filter);
        }

        public static void UpdateFilter(Dictionary<string, StringValues> queryParameters, string filter)
        {
            // Applies the same rule as the NameValueCollection overload to a dictionary of query
            // parameters.
            if (filter.IsBlank() || filter.Equals("()"))
            {
                queryParameters.Remove("$filter");

                return;
            }

            queryParameters["$filter"] = filter;
        }
    }
}
