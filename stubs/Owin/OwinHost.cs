// Stand-in for the OWIN host for System.Web (unserved): at application start it registers a module that
// calls the startup class that an assembly names in [assembly: OwinStartup(...)] once (at the first
// request, after Application_Start), with an AppBuilder, and runs the pipeline so built for each request. A request that reaches the pipeline's end
// goes on to ASP.NET; one that a middleware answers ends there.
[assembly: System.Web.PreApplicationStartMethod(typeof(Owin.OwinHttpModule), nameof(Owin.OwinHttpModule.Start))]

namespace Owin
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Web;
	using System.Web.Compilation;
	using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class OwinStartupAttribute : Attribute
	{
		public OwinStartupAttribute(Type startupType)
			: this(startupType, "Configuration")
		{
		}

		public OwinStartupAttribute(Type startupType, string methodName)
		{
			this.StartupType = startupType;
			this.MethodName = methodName;
		}

		public Type StartupType { get; }

		public string MethodName { get; }
	}

	public sealed class OwinHttpModule : IHttpModule
	{
		/// <summary>The HttpContext item that holds the request's OWIN environment.</summary>
		public const string EnvironmentKey = "owin.Environment";

		private const string EndKey = "owin.host.ReachedEnd";

		private static readonly object Lock = new object();

		private static AppFunc pipeline;

		public static void Start()
		{
			HttpApplication.RegisterModule(typeof(OwinHttpModule));
		}

		public void Init(HttpApplication context)
		{
			// The startup is called at the first request's start, before the application's own
			// BeginRequest handlers and after Application_Start, which Mono runs after initializing
			// the modules. A failed startup is tried again at the next request.
			context.BeginRequest += (sender, e) =>
			{
				lock (Lock)
				{
					if (pipeline == null)
					{
						pipeline = BuildPipeline();
					}
				}
			};
			context.AuthenticateRequest += (sender, e) => this.Run(((HttpApplication)sender).Context).GetAwaiter().GetResult();
		}

		public void Dispose()
		{
		}

		private static AppFunc BuildPipeline()
		{
			var startup = BuildManager.GetReferencedAssemblies().Cast<Assembly>()
				.SelectMany(o => o.GetCustomAttributes<OwinStartupAttribute>())
				.FirstOrDefault();
			var builder = new AppBuilder { Next = environment => { environment[EndKey] = true; return Task.FromResult(0); } };
			if (startup != null)
			{
				var method = startup.StartupType.GetMethod(startup.MethodName, new[] { typeof(IAppBuilder) });
				method.Invoke(method.IsStatic ? null : Activator.CreateInstance(startup.StartupType), new object[] { builder });
			}

			return (AppFunc)builder.Build(typeof(AppFunc));
		}

		private async Task Run(HttpContext httpContext)
		{
			var environment = CreateEnvironment(httpContext);
			await pipeline(environment);
			if (environment.ContainsKey(EndKey))
			{
				return;
			}

			// A middleware answered: its status and headers go out, and ASP.NET does no more.
			var response = httpContext.Response;
			response.StatusCode = (int)environment["owin.ResponseStatusCode"];
			foreach (var header in (IDictionary<string, string[]>)environment["owin.ResponseHeaders"])
			{
				foreach (var value in header.Value)
				{
					response.AppendHeader(header.Key, value);
				}
			}

			httpContext.ApplicationInstance.CompleteRequest();
		}

		private static IDictionary<string, object> CreateEnvironment(HttpContext httpContext)
		{
			var request = httpContext.Request;
			var appPath = request.ApplicationPath.TrimEnd('/');
			var path = request.Path.Substring(Math.Min(appPath.Length, request.Path.Length));
			var headers = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
			foreach (string key in request.Headers)
			{
				headers[key] = request.Headers.GetValues(key);
			}

			var environment = new Dictionary<string, object>(StringComparer.Ordinal)
			{
				["owin.Version"] = "1.0",
				["owin.RequestMethod"] = request.HttpMethod,
				["owin.RequestScheme"] = request.Url.Scheme,
				["owin.RequestProtocol"] = request.ServerVariables["SERVER_PROTOCOL"] ?? "HTTP/1.1",
				["owin.RequestPathBase"] = appPath,
				["owin.RequestPath"] = path,
				["owin.RequestQueryString"] = request.Url.Query.TrimStart('?'),
				["owin.RequestHeaders"] = headers,
				["owin.RequestBody"] = request.InputStream,
				["owin.ResponseStatusCode"] = 200,
				["owin.ResponseHeaders"] = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase),
				["owin.ResponseBody"] = httpContext.Response.OutputStream,
				["owin.CallCancelled"] = CancellationToken.None,
				["server.RemoteIpAddress"] = request.UserHostAddress,
				["System.Web.HttpContextBase"] = new HttpContextWrapper(httpContext),
			};
			httpContext.Items[EnvironmentKey] = environment;
			return environment;
		}
	}
}
