/*
 * Gathers request details and exception text into one HTML-formatted message and writes it as an
 * error through LogHelper. SetupMessage supplies the request part (URL, referrer, browser, client
 * IP, server name), GetExceptionMessage appends an exception with its data, SQL errors and
 * inner-exception chain, and the string overload of LogAndEmailError does the logging. The
 * HttpServerUtility overload reads the server's last error, and the Exception overloads take one
 * directly, with "Global.asax" as the default source.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Web;

using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;

namespace Jalnotec.WebFramework
{
    public class ErrorHandler
    {
        /// <summary>
        /// Appends the base exception first, then the full chain from the outermost last error
        /// downward. Requests whose URL contains "local.com" are not logged.
        /// </summary>
        public static void LogAndEmailError(HttpServerUtility server)
        {
            string message = SetupMessage();

            Exception exception = server.GetLastError().GetBaseException();
            message += GetExceptionMessage(exception);

            exception = server.GetLastError();
            if (exception != null)
            {
                message += GetExceptionMessage(exception);
            }

            if (!HttpContext.Current.Request.ActualUrl().ToString().Contains("local.com"))
            {
                LogAndEmailError(message, "Global.asax");
            }
        }

        private static string GetExceptionMessage(Exception exception)
        {
            string message = exception.Message + " " + exception.StackTrace;
            // Each Data entry is added as a "Data for 'key'" line after the message and stack
            // trace.
            foreach (object key in exception.Data.Keys)
            {
                message += "<br /><br />Data for '" + key + "': " + exception.Data[key];
            }

            // For a SqlException, every entry in its Errors collection gets its own line.
            SqlException sqlException = exception as SqlException;
            if (sqlException != null)
            {
                for (int i = 0; i < sqlException.Errors.Count; ++i)
                {
                    message += "<br /><br />Sql Exception Error: " + sqlException.Errors[i];
                }
            }

            // The recursion walks the inner chain outermost first, so an exception A wrapping B
            // yields A's text, then B's.
            if (exception.InnerException != null)
            {
                message += GetExceptionMessage(exception.InnerException);
            }

            return message;
        }

        private static string SetupMessage()
        {
            // Stays empty when HttpContextProvider has no context, so the message then holds only
            // exception text.
            string message = string.Empty;
            HttpContextBase context = HttpContextProvider.Current.HttpContext;
            if (context != null)
            {
                message = "Exception thrown from: " + context.Request.ActualUrl() + "<br /><br />Linked from: " + Convert.ToString(context.Request.UrlReferrer) + "<br /><br />Browser Type: " + context.Request.Browser.Type + "<br /><br />Browser: " + context.Request.Browser.Browser + "<br /><br />Browser Version: " + context.Request.Browser.Version + "<br /><br />Browser Platform: " + context.Request.Browser.Platform + "<br /><br />Client IP: " + context.Request.ClientIp("X-Forwarded-For") + "<br /><br />Server: " + Dns.GetHostName() + "<br /><br />";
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

        public static void LogAndEmailError(string message, string source)
        {
            // Request is null when the site starts off and this code is run because it is not invoked by a request.
            bool isJalnoTecStartup = HttpContext.Current == null;
            // Requests for webresource.axd, in any letter case, return without logging. With no
            // current HttpContext this check is skipped and the message is logged.
            if (!isJalnoTecStartup && HttpContext.Current.Request.ActualUrl().ToString().ToLower().EndsWith("webresource.axd"))
            {
                return;
            }

            LogHelper.ForType(typeof(ErrorHandler)).Error(message, source);
        }
    }
}
