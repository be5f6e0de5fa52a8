/*
 * Logs unhandled Web API exceptions. LogAsync runs LogException on a thread-pool task, which wraps
 * the exception in an HttpUnhandledException and logs it with the request method and URI under
 * "WebApi".
 */
namespace Jalnotec.Core.WebApi
{
    using System;
    using System.Net.Http.Formatting;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web;

    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;

    using global::System.Web.Http.ExceptionHandling;

    public class GlobalExceptionLogger : IExceptionLogger, IDependency
    {
        public Task LogAsync(ExceptionLoggerContext context, CancellationToken cancellationToken)
        {
            return Task.Run(() => this.LogException(context, cancellationToken), cancellationToken);
        }

        protected void LogException(ExceptionLoggerContext context, CancellationToken cancellationToken)
        {
            // Exceptions seen at any other catch block produce no entry here.
            if (context.CatchBlock.IsTopLevel)
            {
                var exception = new HttpUnhandledException(context.Exception.Message, context.Exception);

                var getFriendlyExceptionText = $"Unhandled exception processing {context.Request.Method} for {context.Request.RequestUri}: {context.Exception}";
                LogHelper.For(this).Error(getFriendlyExceptionText, exception, "WebApi", context.Request.GetHttpContext());
            }
        }
    }
}
