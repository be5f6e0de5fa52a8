/*
 * Builds an HTML error report and hands it to the logger under a source label. The report holds
 * request details, then each exception's message, stack trace, Data entries, SQL errors and inner
 * exceptions, with sections separated by <br /><br /> breaks. Every public overload ends in the
 * string overload, which drops requests for webresource.axd before logging. Request details are
 * added only when an HttpContext exists, and the exception text recurses down the inner-exception
 * chain.
 */
using System;
using System.Web;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;

namespace Jalnotec.WebFramework
{
    public class ErrorHandler
    {
        /// <summary>
        /// The report gets the base exception's text first, then the full last-error chain. It is
        /// logged with source "Global.asax" unless the actual URL contains the literal in the check
        /// below.
        /// </summary>
        public static void LogAndEmailError(HttpServerUtility server)
        {
            var message = SetupMessage();

            // GetBaseException walks InnerException down to the innermost exception.
            var exception = server.GetLastError().GetBaseException();
            message += GetExceptionMessage(exception);

            exception = server.GetLastError();
            if (exception != null)
            {
                message += GetExceptionMessage(exception);
            }

            // HttpContext.Current is dereferenced here, so this overload must run inside a
            // request.
            if (!HttpContext.Current.Request.ActualUrl().ToString().Contains("local.com"))
            {
                LogAndEmailError(message, "Global.asax");
            }
        }

        /// <summary>
        /// Text is message, space, stack trace, one section per Data entry and one per SqlError,
        /// then the inner exception's text appended recursively, so the chain reads outermost
        /// first.
        /// </summary>
        private static string GetExceptionMessage(Exception exception)
        {
            var message = exception.Message + " " + exception.StackTrace;

            foreach (var key in exception.Data.Keys)
            {
                message += "<br /><br />Data for '" + key + "': " + exception.Data[key];
            }

            if (exception is System.Data.SqlClient.SqlException)
            {
                var sqlException = exception as System.Data.SqlClient.SqlException;
                for (var count = 0; count < sqlException.Errors.Count; count++)
                {
                    message += "<br /><br />Sql Exception Error: " + sqlException.Errors[count];
                }
            }

            if (exception.InnerException != null)
            {
                message += GetExceptionMessage(exception.InnerException);
            }

            return message;
        }

        /// <summary>
        /// Returns an empty string outside a request, so exception-only reports still work without
        /// an HttpContext.
        /// </summary>
        private static string SetupMessage()
        {
            var message = string.Empty;

            var context = HttpContext.Current;
            if (context != null)
            {
                // UrlReferrer goes through Convert.ToString, so a request with no referrer yields
                // an empty value instead of throwing.
                message += "Exception thrown from: " + context.Request.ActualUrl() + "<br /><br />" +
                           "Linked from: " + Convert.ToString(context.Request.UrlReferrer) + "<br /><br />" +
                           "Browser Type: " + context.Request.Browser.Type + "<br /><br />" +
                           "Browser: " + context.Request.Browser.Browser + "<br /><br />" +
                           "Browser Version: " + context.Request.Browser.Version + "<br /><br />" +
                           "Browser Platform: " + context.Request.Browser.Platform + "<br /><br />" +
                           "Client IP: " + context.Request.ClientIp() + "<br /><br />" +
                           "Server: " + System.Net.Dns.GetHostName() + "<br /><br />";
            }

            return message;
        }

        public static void LogAndEmailError(Exception ex)
        {
            LogAndEmailError(ex, "Global.asax");
        }

        public static void LogAndEmailError(Exception ex, string source)
        {
            LogAndEmailError(SetupMessage() + GetExceptionMessage(ex), source);
        }

        /// <summary>
        /// Matching on webresource.axd is case-insensitive. Every other message goes to the logger
        /// at Error level with the given source.
        /// </summary>
        public static void LogAndEmailError(string message, string source)
        {
            if (HttpContext.Current != null && HttpContext.Current.Request.ActualUrl().ToString().ToLower().EndsWith("webresource.axd"))
            {
                return;
            }

            LogHelper.ForType(typeof(ErrorHandler)).Error(message, source);
        }
    }
}
