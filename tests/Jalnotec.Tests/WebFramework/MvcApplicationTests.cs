/*
 * Runs MvcApplication's end-of-request handler against a hand-built token request and checks that
 * the status stays at 200. FormPost feeds ASP.NET a form-encoded POST to the token path, with the
 * client credentials in the body. The nested Application subclass exposes Application_EndRequest
 * so that the test can call it directly, after the context has been placed in HttpApplication's
 * private field by reflection.
 */
namespace Jalnotec.Tests.WebFramework
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Web;
    using System.Web.Hosting;
    using Jalnotec.IdentityServer.Options;
    using Jalnotec.WebFramework.Mvc;
    using Xunit;

    public class MvcApplicationTests
    {
        [Fact]
        public void EndRequest_OfATokenRequestWithTheClientSecretInTheForm_LeavesTheTokenServersAnswer()
        {
            // The admin client in the form, as WebApiClientSession.AuthenticateClient and 084's OAuthTokenProvider post it.
            var body = Encoding.UTF8.GetBytes("grant_type=password&username=admin_jo&password=Passw0rd&scope=" + SecurityOptions.AdminScope
                + "&client_id=" + SecurityOptions.AdminClientId + "&client_secret=" + Uri.EscapeDataString(SecurityOptions.AdminClientSecret));
            // The StringWriter takes whatever is written to the response, and it is never read.
            var context = new HttpContext(new FormPost(body, new StringWriter()));
            var application = new Application();
            // ASP.NET hands the application its request's context (Mono's field) before the request's events.
            typeof(HttpApplication).GetField("context", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(application, context);

            application.EndRequest();

            // 200 is the response's starting status, so this passes only if EndRequest did not
            // replace the answer with another status.
            Assert.Equal(200, context.Response.StatusCode);
        }

        private class Application : MvcApplication
        {
            public void EndRequest() => this.Application_EndRequest();
        }

        /// <summary>A form-encoded POST to the token endpoint.</summary>
        private class FormPost : SimpleWorkerRequest
        {
            private readonly byte[] body;

            /// <summary>
            /// The base constructor receives the token page and an empty query, while the verb, the
            /// raw URL and the body come from the overrides below.
            /// </summary>
            public FormPost(byte[] body, TextWriter output)
                : base("identity/connect/token", string.Empty, output)
            {
                this.body = body;
            }

            public override string GetHttpVerbName() => "POST";

            public override string GetRawUrl() => "/identity/connect/token";

            /// <summary>
            /// Only Content-Length and Content-Type are answered, which together let ASP.NET read
            /// the body as a form, and every other header is null.
            /// </summary>
            public override string GetKnownRequestHeader(int index) =>
                index == HeaderContentLength ? this.body.Length.ToString() : index == HeaderContentType ? "application/x-www-form-urlencoded" : null;

            public override byte[] GetPreloadedEntityBody() => this.body;

            /// <summary>
            /// Reporting the whole body as preloaded makes ASP.NET take the form from
            /// GetPreloadedEntityBody instead of reading more from the request.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() => true;
        }
    }
}
