/*
 * Turns strings into Guid values. The methods differ only in how they handle null, the word
 * "current" and text that does not parse: one throws an HttpResponseException with 400 Bad
 * Request, one returns null and one returns Guid.Empty.
 */
using System;
using System.Net;
using System.Web.Http;

namespace Jalnotec.Core.Extensions
{
    public static class StringHelperExtensions
    {
        /// <summary>
        /// Null and "current" in any case both mean no explicit id and give null; any other text
        /// must parse, or the call fails with a 400.
        /// </summary>
        public static Guid? ToCurrentOrGuid(this string idString)
        {
            if (idString == null)
            {
                return null;
            }

            if (idString.EqualsIgnoreCase("current"))
            {
                return null;
            }

            if (!Guid.TryParse(idString, out Guid productId))
            {
                throw new HttpResponseException(HttpStatusCode.BadRequest);
            }

            return productId;
        }

        /// <summary>
        /// Null or malformed input, such as "abc", throws the 400 response exception.
        /// </summary>
        public static Guid ToGuid(this string idString)
        {
            if (!Guid.TryParse(idString, out Guid productId))
            {
                throw new HttpResponseException(HttpStatusCode.BadRequest);
            }

            return productId;
        }

        public static Guid? ToGuidOrNull(this string idString)
        {
            if (!Guid.TryParse(idString, out Guid productId))
            {
                return null;
            }

            return productId;
        }

        /// <summary>
        /// Returns Guid.Empty for anything that does not parse, for example null or "abc".
        /// </summary>
        public static Guid ToGuidOrEmpty(this string idString)
        {
            if (!Guid.TryParse(idString, out Guid productId))
            {
                return Guid.Empty;
            }

            return productId;
        }
    }
}
