/*
 * Turn id strings into Guids, and fail with an HTTP 400 HttpResponseException when the text
 * doesn't parse as a Guid.
 */
namespace Jalnotec.Core.Extensions
{
    using System;
    using System.Net;
    using System.Web.Http;

    public static class StringHelperExtensions
    {
        public static Guid? ToCurrentOrGuid(this string idString)
        {
            // Null or the word current, compared through EqualsIgnoreCase, gives null rather than
            // a Guid; any other text must parse.
            if (idString == null || idString.EqualsIgnoreCase("current"))
            {
                return null;
            }

            Guid result;
            if (!Guid.TryParse(idString, out result))
            {
                throw new HttpResponseException(HttpStatusCode.BadRequest);
            }

            return result;
        }

        /// <summary>
        /// Here null has no special meaning: Guid.TryParse fails on it, and the request gets a 400.
        /// </summary>
        public static Guid ToGuid(this string idString)
        {
            Guid result;
            if (!Guid.TryParse(idString, out result))
            {
                throw new HttpResponseException(HttpStatusCode.BadRequest);
            }

            return result;
        }
    }
}
