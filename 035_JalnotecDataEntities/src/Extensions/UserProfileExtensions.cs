/*
 * Derives name strings from an IUserProfile.
 */
using System;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Extensions
{
    public static class UserProfileExtensions
    {
        public static string GetDisplayName(this IUserProfile userProfile)
        {
            // Falls back to UserName only when both names are blank. If just one name is set,
            // concatenation and Trim leave that name on its own.
            if (userProfile.FirstName.IsBlank() && userProfile.LastName.IsBlank())
            {
                return userProfile.UserName;
            }

            return (userProfile.FirstName + " " + userProfile.LastName).Trim();
        }

        public static string GetFirstName(this IUserProfile userProfile)
        {
            // Trims surrounding spaces only; the rest of the name is unchanged.
            return userProfile.FirstName.Trim();
        }

        public static string GetLastName(this IUserProfile userProfile)
        {
            return userProfile.LastName.Trim();
        }
    }
}
