/*
 * Appends derived columns to exported user profile rows, which are held as pages of key/value
 * lists. AddRolesToData adds a Roles value from the authentication service, and AddCustomersToData
 * adds a Customers value from the database. Each method first gathers its keys from every row,
 * makes one bulk lookup, then walks the rows again and appends to them in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Security;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter.Helpers
{
    public static class UserProfileExporterHelper
    {
        public static void AddRolesToData(IAuthenticationService authenticationService, List<List<KeyValuePair<string, string>>>[] data, bool isAdminUsers = false)
        {
            // Admin names get AdminUserNameHelper.AddPrefix here and again at the row lookup, so
            // both sides of the dictionary match use the same form.
            var userNames = data.SelectMany(dataPage => dataPage.SelectMany(userProfileRow => userProfileRow))
                .Where(keyValuePair => keyValuePair.Key.EqualsIgnoreCase("User Name"))
                .Select(keyValuePair => isAdminUsers ? AdminUserNameHelper.AddPrefix(keyValuePair.Value) : keyValuePair.Value).ToList();

            var rolesByEmail = authenticationService.GetRolesForUsers(userNames);

            // When no roles are found at all, no row gets a Roles column.
            if (rolesByEmail.IsNullOrEmpty())
            {
                return;
            }

            // Add Roles to each row in raw data
            foreach (var dataPage in data)
            {
                foreach (var userProfileRow in dataPage)
                {
                    var userName = userProfileRow?.FirstOrDefault(o => o.Key.EqualsIgnoreCase("User Name")).Value;
                    if (!userName.IsBlank())
                    {
                        userName = isAdminUsers ? AdminUserNameHelper.AddPrefix(userName) : userName;
                        // A user missing from the result still gets a Roles entry with an empty
                        // value; roles such as Admin and Editor become "Admin, Editor".
                        var roles = rolesByEmail.TryGetValue(userName, out var roleList) ? roleList : new List<string>();

                        userProfileRow?.Add(new KeyValuePair<string, string>("Roles", string.Join(", ", roles)));
                    }
                }
            }
        }

        public static void AddCustomersToData(IUnitOfWork unitOfWork, List<List<KeyValuePair<string, string>>>[] data)
        {
            // Guid.Parse throws FormatException if any Id value is not a GUID.
            var userIds = data.SelectMany(dataPage => dataPage.SelectMany(userProfileRow => userProfileRow))
                .Where(keyValuePair => keyValuePair.Key.EqualsIgnoreCase("Id"))
                .Select(keyValuePair => Guid.Parse(keyValuePair.Value)).ToList();

            var repository = unitOfWork.GetRepository<Data.Entities.UserProfile>();

            // Keys use Guid.ToString(), the lowercase hyphenated form, which row Id strings must
            // match at the lookup below. Each customer becomes its number, plus ":" and its
            // sequence when one exists, so 1001 with sequence A and 1002 with none give "1001:A,
            // 1002".
            var customersByUserId = repository
                .GetTable().Include(o => o.Customers)
                .Where(o => userIds.Contains(o.Id))
                .ToDictionary(
                    o => o.Id.ToString(),
                    o => string.Join(", ", o.Customers.Select(c => c.CustomerNumber + (!string.IsNullOrEmpty(c.CustomerSequence) ? ":" + c.CustomerSequence : string.Empty))));

            if (customersByUserId.IsNullOrEmpty())
            {
                return;
            }

            // Add Customers to each row in raw data
            foreach (var dataPage in data)
            {
                foreach (var userProfileRow in dataPage)
                {
                    var userId = userProfileRow?.FirstOrDefault(o => o.Key.EqualsIgnoreCase("Id")).Value;

                    if (!userId.IsBlank())
                    {
                        var customerNumbers = customersByUserId.TryGetValue(userId, out var value) ? value : string.Empty;
                        userProfileRow?.Add(new KeyValuePair<string, string>("Customers", customerNumbers));
                    }
                }
            }
        }
    }
}
