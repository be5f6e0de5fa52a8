/*
 * Drives the file manager connector through a hand-built OWIN pipeline, the way the application's
 * startup task wires it. Send fakes one request and returns the JSON answer. The test swaps the
 * shared container's authentication service from an anonymous mock to an administrator mock part
 * way through. It checks that files are refused without a sign-in and then runs a create, upload,
 * list, refuse, delete and list cycle in a throwaway folder. The real authentication mapping is
 * put back even when an assertion fails.
 */
namespace Jalnotec.Tests.Admin
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;

    using Jalnotec.Admin.CustomCKFinder;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Security;
    using Jalnotec.Tests.Data;

    using Moq;

    using Newtonsoft.Json.Linq;

    using Microsoft.Owin.Builder;
    using Owin;

    using Unity;

    using Xunit;

    using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

    /// <summary>
    /// The file manager's connector as the start maps it (ConfigureCKFinder over the settings' storage
    /// provider, here the site's UserFiles folder).
    /// </summary>
    public class FileManagerTests
    {
        /// <summary>
        /// Sends a GET when content is null and a POST otherwise, checks the status, and parses the
        /// body as JSON, so every request here must get a JSON answer.
        /// </summary>
        private static JObject Send(AppFunc app, string query, HttpContent content = null, int status = 200)
        {
            // Header names are case-insensitive, so the connector finds Content-Type however it
            // spells it.
            var headers = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            var body = new MemoryStream();
            if (content != null)
            {
                // The multipart content type carries the boundary, which the connector needs to
                // split the upload.
                headers["Content-Type"] = new[] { content.Headers.ContentType.ToString() };
                content.CopyToAsync(body).Wait();
                // CopyToAsync leaves the stream at its end, so without the rewind the connector
                // would read an empty body.
                body.Position = 0;
            }

            var response = new MemoryStream();
            // The status is preset to 200, so a request that no middleware answers still reads as
            // 200.
            var environment = new Dictionary<string, object>
            {
                ["owin.RequestMethod"] = content == null ? "GET" : "POST",
                ["owin.RequestPathBase"] = string.Empty,
                ["owin.RequestPath"] = "/CKFinder/connector",
                ["owin.RequestQueryString"] = query,
                ["owin.RequestHeaders"] = headers,
                ["owin.RequestBody"] = body,
                ["owin.ResponseStatusCode"] = 200,
                ["owin.ResponseHeaders"] = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase),
                ["owin.ResponseBody"] = response,
            };
            app(environment).Wait();

            // The status is checked before parsing, so a wrong status fails the test by itself
            // rather than as a JSON error.
            Assert.Equal(status, (int)environment["owin.ResponseStatusCode"]);
            return JObject.Parse(Encoding.UTF8.GetString(response.ToArray()));
        }

        [Fact]
        public void FileManager_UploadsListsAndDeletesAFile_ForASignedInAdministratorOnly()
        {
            var locator = TestDatabase.Locator;
            var container = locator.GetInstance<IUnityContainer>();
            // Takes the type behind the last unnamed registration so the finally block can restore
            // it on the shared container.
            var authentication = container.Registrations.Last(o => o.RegisteredType == typeof(ICkFinderAuthenticationService) && o.Name == null).MappedToType;
            // The first mock is signed out and has no roles, so the first request should be
            // refused.
            container.RegisterInstance(Mock.Of<ICkFinderAuthenticationService>(o => o.IsAuthenticated() == false && o.GetRolesForUser() == new HashSet<string>()));
            var builder = new AppBuilder();
            // The second argument is null because only the app builder is used here.
            locator.GetAllInstances<IStartupTask>().OfType<ConfigureCKFinder>().Single().Run(builder, null);
            // A terminal step that completes at once, so requests the connector does not handle
            // end without an error.
            builder.Run(context => Task.FromResult(0));
            var app = (AppFunc)builder.Build(typeof(AppFunc));
            // Eight hex digits make the folder name unique per run, e.g. "/test1a2b3c4d/".
            var folder = "/test" + Guid.NewGuid().ToString("N").Substring(0, 8) + "/";
            try
            {
                Send(app, "command=GetFiles&type=UserFiles&currentFolder=/", status: 403);
                // The test expects every request after this registration to see the administrator
                // role.
                container.RegisterInstance(Mock.Of<ICkFinderAuthenticationService>(o => o.IsAuthenticated() && o.GetRolesForUser() == new HashSet<string> { "BRARETIA_Admin" }));

                // Trim turns "/test1a2b3c4d/" into the bare name "test1a2b3c4d". The empty form
                // makes Send post.
                Send(app, "command=CreateFolder&type=UserFiles&currentFolder=/&newFolderName=" + folder.Trim('/'), new FormUrlEncodedContent(new Dictionary<string, string>()));
                // The connector reads the upload from the form field "upload"; "prices.txt" is the
                // stored name.
                var upload = new MultipartFormDataContent { { new ByteArrayContent(Encoding.UTF8.GetBytes("a price list")), "upload", "prices.txt" } };
                Assert.Equal(1, (int)Send(app, "command=FileUpload&type=UserFiles&currentFolder=" + folder, upload)["uploaded"]);
                // The listing is kept and checked later, after the refused upload, to show it held
                // only prices.txt.
                var files = Send(app, "command=GetFiles&type=UserFiles&currentFolder=" + folder)["files"];
                var refused = new MultipartFormDataContent { { new ByteArrayContent(Encoding.UTF8.GetBytes("<html><script>x</script>")), "upload", "page.txt" } };
                // The name ends in .txt, but HTML content is still expected to be refused with
                // 400.
                Send(app, "command=FileUpload&type=UserFiles&currentFolder=" + folder, refused, 400);
                // DeleteFiles takes its targets as JSON in the jsonData form field: name, type and
                // folder for each file.
                var delete = new FormUrlEncodedContent(new Dictionary<string, string> { ["jsonData"] = "{\"files\":[{\"name\":\"prices.txt\",\"type\":\"UserFiles\",\"folder\":\"" + folder + "\"}]}" });

                Assert.Equal("prices.txt", (string)files.Single()["name"]);
                Assert.Equal(1, (int)Send(app, "command=DeleteFiles&type=UserFiles&currentFolder=" + folder, delete)["deleted"]);
                Assert.Empty(Send(app, "command=GetFiles&type=UserFiles&currentFolder=" + folder)["files"]);
                // The _system folder is hidden from every role.
                Send(app, "command=GetFolders&type=UserFiles&currentFolder=/_system/", status: 403);
                // Removes the test folder so later runs leave no trace.
                Send(app, "command=DeleteFolder&type=UserFiles&currentFolder=" + folder, new FormUrlEncodedContent(new Dictionary<string, string>()));
            }
            finally
            {
                // Restores the real authentication service for other tests that share this
                // container.
                container.RegisterType(typeof(ICkFinderAuthenticationService), authentication);
            }
        }
    }
}
