/*
 * Answers whether an admin or storefront user profile belongs to an external user by running a
 * parameterised COUNT query through IDataProvider. A user counts as external when the count is
 * above zero.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Repositories.Helpers
{
    public static class ExternalUserHelper
    {
        /// <summary>
        /// Joins the admin profile to the identity user whose UserName is the profile's UserName
        /// prefixed with "admin_", then to that user's claims. For example, profile "jsmith"
        /// matches identity user "admin_jsmith", and any claim row for that user makes the result
        /// true.
        /// </summary>
        public static bool IsExternalAdminUser(IDataProvider dataProvider, Guid adminUserProfileId)
        {
            return dataProvider.SqlExecuteScalar<int>(
                @"SELECT COUNT(aup.Id) From AdminUserProfile aup
                JOIN AspNetUsers au ON au.UserName = 'admin_' + aup.UserName
                JOIN AspNetUserClaims auc ON auc.UserId = au.Id
                WHERE aup.Id = @AdminUserProfileId",
                new Collection<IDbDataParameter> { new SqlParameter("AdminUserProfileId", adminUserProfileId) },
                90) > 0;
        }

        /// <summary>
        /// Same pattern as the admin check, but the identity user is matched on the profile's
        /// UserName without a prefix. A profile whose user has no claims counts 0 and returns
        /// false.
        /// </summary>
        public static bool IsExternalStorefrontUser(IDataProvider dataProvider, Guid userProfileId)
        {
            return dataProvider.SqlExecuteScalar<int>(
                @"SELECT COUNT(up.Id) From UserProfile up
                JOIN AspNetUsers au ON au.UserName = up.UserName
                JOIN AspNetUserClaims auc ON auc.UserId = au.Id
                WHERE up.Id = @UserProfileId",
                new Collection<IDbDataParameter> { new SqlParameter("UserProfileId", userProfileId) },
                90) > 0;
        }
    }
}
