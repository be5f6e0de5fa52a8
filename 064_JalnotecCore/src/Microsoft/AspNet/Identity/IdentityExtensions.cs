namespace Microsoft.AspNet.Identity
{
    using System;
    using System.Globalization;
    using System.Security.Claims;
    using System.Security.Principal;

    /// <summary>Provides easy access to ClaimsIdentity instance values.</summary>
    public static class IdentityExtensions
    {
        /// <summary>Gets the user name.</summary>
        /// <param name="identity">The identity.</param>
        /// <returns>The user name.</returns>
        public static string GetUserName(this IIdentity identity)
        {
            // Throws rather than returning null so a missing identity is not confused with an
            // identity that lacks the claim.
            if (identity == null)
            {
                throw new ArgumentNullException(nameof(identity));
            }

            // Identities that are not claims-based yield null instead of throwing.
            var identity2 = identity as ClaimsIdentity;
            return identity2?.FindFirstValue(ClaimTypes.Name);
        }

        /// <summary>Gets the user identifier.</summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="identity">The identity.</param>
        /// <returns>The user identifier.</returns>
        public static T GetUserId<T>(this IIdentity identity)
            where T : IConvertible
        {
            if (identity == null)
            {
                throw new ArgumentNullException(nameof(identity));
            }

            // Falls through to the default of T when the identity is not claims-based or has no
            // name identifier claim.
            if (identity is ClaimsIdentity claimsIdentity)
            {
                var text = claimsIdentity.FindFirstValue(ClaimTypes.NameIdentifier);
                if (text != null)
                {
                    // Invariant culture keeps numeric ids parsing the same on every server locale;
                    // text that cannot convert to T throws instead of returning the default.
                    return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
                }
            }

            // For value types this is zero or empty, which callers cannot tell apart from a real
            // id of that value.
            return default(T);
        }

        /// <summary>Gets the user identifier.</summary>
        /// <param name="identity">The identity.</param>
        /// <returns>The user identifier.</returns>
        public static string GetUserId(this IIdentity identity)
        {
            if (identity == null)
            {
                throw new ArgumentNullException(nameof(identity));
            }

            var identity2 = identity as ClaimsIdentity;
            return identity2?.FindFirstValue(ClaimTypes.NameIdentifier);
        }

        /// <summary>Finds the first value out of a ClaimsIdentity based on a type.</summary>
        /// <param name="identity">The identity.</param>
        /// <param name="claimType">Type of the claim.</param>
        /// <returns>The claim value.</returns>
        public static string FindFirstValue(this ClaimsIdentity identity, string claimType)
        {
            if (identity == null)
            {
                throw new ArgumentNullException(nameof(identity));
            }

            // Only the first claim of the type is read; later duplicates are ignored and a missing
            // claim gives null.
            return identity.FindFirst(claimType)?.Value;
        }
    }
}
