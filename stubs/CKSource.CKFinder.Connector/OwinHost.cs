// Stand-in for the file manager kit's OWIN host (CKFinder, a commercial kit, not served): the connector
// as OWIN middleware. A request's query, its form (url-encoded or multipart, with the uploaded files)
// become the command; the connector's answer is written back. Only the members the program calls.
namespace CKSource.CKFinder.Connector.Host.Owin
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Web;
	using CKSource.CKFinder.Connector.Core;
	using CKSource.CKFinder.Connector.Core.Authentication;
	using CKSource.CKFinder.Connector.Core.Factory;
	using global::Owin;
	using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

	public class OwinConnectorFactory : IConnectorFactory
	{
		public IConnector CreateConnector(Action<ICommandRequest, ConnectorConfiguration> configure, IAuthenticator authenticator) => new Connector(configure, authenticator);
	}

	public static class ConnectorAppBuilderExtensions
	{
		public static IAppBuilder UseConnector(this IAppBuilder app, IConnector connector)
		{
			return app.Use(new Func<AppFunc, AppFunc>(next => async environment =>
			{
				var request = await OwinCommandRequest.ReadAsync(environment);
				var response = await connector.ExecuteAsync(request, CancellationToken.None);
				environment["owin.ResponseStatusCode"] = response.StatusCode;
				var headers = (IDictionary<string, string[]>)environment["owin.ResponseHeaders"];
				headers["Content-Type"] = new[] { response.ContentType };
				await ((Stream)environment["owin.ResponseBody"]).WriteAsync(response.Body, 0, response.Body.Length);
			}));
		}
	}

	internal class OwinCommandRequest : ICommandRequest
	{
		public System.Collections.Specialized.NameValueCollection QueryParameters { get; private set; }

		public System.Collections.Specialized.NameValueCollection FormParameters { get; private set; } = new System.Collections.Specialized.NameValueCollection();

		public IDictionary<string, UploadedFile> Files { get; } = new Dictionary<string, UploadedFile>();

		public static async Task<OwinCommandRequest> ReadAsync(IDictionary<string, object> environment)
		{
			var request = new OwinCommandRequest { QueryParameters = HttpUtility.ParseQueryString(environment["owin.RequestQueryString"] as string ?? string.Empty) };
			var headers = (IDictionary<string, string[]>)environment["owin.RequestHeaders"];
			var contentType = headers.TryGetValue("Content-Type", out var values) ? values.FirstOrDefault() : null;
			if (contentType == null || !(environment["owin.RequestBody"] is Stream body))
			{
				return request;
			}

			var content = new StreamContent(body);
			content.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);
			if (contentType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase))
			{
				var parts = await content.ReadAsMultipartAsync();
				foreach (var part in parts.Contents)
				{
					var name = part.Headers.ContentDisposition?.Name?.Trim('"');
					var fileName = part.Headers.ContentDisposition?.FileName?.Trim('"');
					if (fileName != null)
					{
						request.Files[name ?? fileName] = new UploadedFile { FileName = fileName, Content = await part.ReadAsByteArrayAsync() };
					}
					else if (name != null)
					{
						request.FormParameters[name] = await part.ReadAsStringAsync();
					}
				}
			}
			else if (contentType.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
			{
				request.FormParameters = HttpUtility.ParseQueryString(await content.ReadAsStringAsync());
			}

			return request;
		}
	}
}
