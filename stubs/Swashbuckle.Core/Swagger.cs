// Small working replacement for Swashbuckle (the Swagger documents of Web API 2), not served here:
// the document model and filter contracts that the program's filters and provider use, a provider
// that makes a Swagger 2.0 document of each API version from Web API's ApiExplorer, and the two
// addresses, swagger/docs/{apiVersion} (the document, JSON) and swagger (the operations of every
// version, as a plain HTML list in place of the Swagger UI).
namespace Swashbuckle.Swagger
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Web.Http.Description;
	using Newtonsoft.Json;

	/// <summary>
	/// Enums become a plain string schema here with no list of values; Swashbuckle by default
	/// describes an enum as an integer with its values listed, and as strings only when
	/// DescribeAllEnumsAsStrings is set.
	/// </summary>
	public class SwaggerDocument
	{
		public string swagger = "2.0";

		public Info info;

		public string host;

		public string basePath;

		public IList<string> schemes;

		public IDictionary<string, PathItem> paths;

		public IDictionary<string, Schema> definitions;

		public IDictionary<string, SecurityScheme> securityDefinitions;
	}

	public class Info
	{
		public string version;

		public string title;
	}

	public class SecurityScheme
	{
		public string type;

		public string name;

		[JsonProperty("in")]
		public string @in;
	}

	public class PathItem
	{
		public Operation get;

		public Operation put;

		public Operation post;

		public Operation delete;

		public Operation patch;

		public Operation options;

		public Operation head;
	}

	public class Operation
	{
		public IList<string> tags;

		public string summary;

		public string operationId;

		public IList<Parameter> parameters;

		public IDictionary<string, Response> responses;

		public IList<IDictionary<string, IEnumerable<string>>> security;
	}

	public class Parameter
	{
		public string name;

		[JsonProperty("in")]
		public string @in;

		public bool required;

		public string type;

		public string format;

		public Schema schema;
	}

	public class Response
	{
		public string description;

		public Schema schema;
	}

	public class Schema
	{
		[JsonProperty("$ref")]
		public string @ref;

		public string type;

		public string format;

		public IDictionary<string, Schema> properties;

		public Schema items;
	}

	public interface ISwaggerProvider
	{
		SwaggerDocument GetSwagger(string rootUrl, string apiVersion);
	}

	public interface IOperationFilter
	{
		void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription);
	}

	public interface ISchemaFilter
	{
		void Apply(Schema schema, SchemaRegistry schemaRegistry, Type type);
	}

	/// <summary>
	/// The schemas of a document: simple types inline, the others by reference to a definition named
	/// after the type, made once with its public properties and passed through the schema filters.
	/// </summary>
	public class SchemaRegistry
	{
		private readonly IEnumerable<ISchemaFilter> schemaFilters;

		public SchemaRegistry(IEnumerable<ISchemaFilter> schemaFilters)
		{
			this.schemaFilters = schemaFilters;
		}

		public IDictionary<string, Schema> Definitions { get; } = new SortedDictionary<string, Schema>();

		public Schema GetOrRegister(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			if (type == typeof(string) || type == typeof(char) || type == typeof(Guid) || type == typeof(Uri) || type.IsEnum)
			{
				return new Schema { type = "string", format = type == typeof(Guid) ? "uuid" : null };
			}

			if (type == typeof(DateTime) || type == typeof(DateTimeOffset))
			{
				return new Schema { type = "string", format = "date-time" };
			}

			if (type == typeof(bool))
			{
				return new Schema { type = "boolean" };
			}

			// uint, ulong and ushort are not matched here, so each falls through to an empty
			// object definition; Swashbuckle maps them to integer schemas.
			if (type == typeof(int) || type == typeof(short) || type == typeof(byte) || type == typeof(long))
			{
				return new Schema { type = "integer", format = type == typeof(long) ? "int64" : "int32" };
			}

			if (type == typeof(decimal) || type == typeof(double) || type == typeof(float))
			{
				return new Schema { type = "number", format = type == typeof(float) ? "float" : "double" };
			}

			// A dictionary is caught here as a sequence of key-value pairs, so IDictionary<string,
			// int> gives an array of
			// System.Collections.Generic.KeyValuePair[System.String,System.Int32] definitions with
			// Key and Value; Swashbuckle gives an object with additionalProperties instead.
			var itemType = type.IsArray ? type.GetElementType() : type.GetInterfaces().Concat(new[] { type })
				.Where(o => o.IsGenericType && o.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(o => o.GetGenericArguments()[0]).FirstOrDefault();
			// A type that lists its own kind (Json.NET's JToken) is any object, not an array of itself.
			if (itemType != null && itemType != type)
			{
				return new Schema { type = "array", items = this.GetOrRegister(itemType) };
			}

			if (type == typeof(object) || type.IsInterface || itemType == type || typeof(System.Net.Http.HttpContent).IsAssignableFrom(type))
			{
				return new Schema { type = "object" };
			}

			// Swashbuckle's default definition names are short type names such as
			// KeyValuePair[String,Int32], with full names only under UseFullTypeNameInSchemaIds;
			// this stub always uses full names.
			var name = FriendlyId(type);
			if (!this.Definitions.ContainsKey(name))
			{
				var schema = new Schema { type = "object", properties = new SortedDictionary<string, Schema>() };
				this.Definitions[name] = schema;
				// Properties are read by reflection under their C# names; Swashbuckle follows the
				// Json.NET contract, so JsonIgnore and JsonProperty change its schema but not this
				// one.
				foreach (var property in type.GetProperties().Where(o => o.GetIndexParameters().Length == 0))
				{
					schema.properties[property.Name] = this.GetOrRegister(property.PropertyType);
				}

				foreach (var schemaFilter in this.schemaFilters)
				{
					schemaFilter.Apply(schema, this, type);
				}
			}

			return new Schema { @ref = "#/definitions/" + name };
		}

		/// <summary>A definition's name: the type's full name, a generic type's with its arguments' in brackets
		/// (System.Collections.Generic.KeyValuePair[System.String,System.Int32]), as schema filters match it.</summary>
		private static string FriendlyId(Type type)
		{
			if (!type.IsGenericType)
			{
				return type.FullName ?? type.Name;
			}

			var name = type.Name.Substring(0, type.Name.IndexOf('`'));
			return type.Namespace + "." + name + "[" + string.Join(",", type.GetGenericArguments().Select(FriendlyId)) + "]";
		}
	}
}

namespace Swashbuckle.Application
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Net.Http;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Web;
	using System.Web.Http;
	using System.Web.Http.Description;
	using System.Web.Http.Routing;
	using Newtonsoft.Json;
	using Swashbuckle.Swagger;

	public static class HttpConfigurationExtensions
	{
		/// <summary>Adds the document's and the operation list's routes to the configuration.</summary>
		public static void EnableSwagger(this HttpConfiguration httpConfiguration, Action<SwaggerDocsConfig> configure)
		{
			var config = new SwaggerDocsConfig();
			configure(config);
			Func<ISwaggerProvider> provider = () => config.CustomProviderFactory(new SwaggerGenerator(httpConfiguration.Services.GetApiExplorer(), config));
			httpConfiguration.Routes.MapHttpRoute("swagger_docs", "swagger/docs/{apiVersion}", null, null, new SwaggerDocsHandler(provider));
			httpConfiguration.Routes.MapHttpRoute("swagger_ui", "swagger", null, null, new SwaggerListHandler(provider, config));
		}
	}

	public class SwaggerDocsConfig
	{
		internal IDictionary<string, string> Versions { get; private set; } = new Dictionary<string, string>();

		internal Func<ApiDescription, string, bool> VersionResolver { get; private set; } = (description, version) => true;

		internal IList<IOperationFilter> OperationFilters { get; } = new List<IOperationFilter>();

		internal IList<ISchemaFilter> SchemaFilters { get; } = new List<ISchemaFilter>();

		internal Func<ISwaggerProvider, ISwaggerProvider> CustomProviderFactory { get; private set; } = provider => provider;

		internal string ApiKeyName { get; private set; }

		/// <summary>The versions (key, title) and which API descriptions each one documents.</summary>
		public void MultipleApiVersions(Func<ApiDescription, string, bool> versionSupportResolver, IDictionary<string, string> versions)
		{
			this.VersionResolver = versionSupportResolver;
			this.Versions = versions;
		}

		public void OperationFilter(IOperationFilter filter) => this.OperationFilters.Add(filter);

		public void SchemaFilter(ISchemaFilter filter) => this.SchemaFilters.Add(filter);

		public void CustomProvider(Func<ISwaggerProvider, ISwaggerProvider> providerFactory) => this.CustomProviderFactory = providerFactory;

		/// <summary>A security definition of an API key in the request's header, by that name.</summary>
		public void ApiKey(string name) => this.ApiKeyName = name;
	}

	public class SwaggerGenerator : ISwaggerProvider
	{
		private readonly IApiExplorer apiExplorer;

		private readonly SwaggerDocsConfig config;

		public SwaggerGenerator(IApiExplorer apiExplorer, SwaggerDocsConfig config)
		{
			this.apiExplorer = apiExplorer;
			this.config = config;
		}

		public SwaggerDocument GetSwagger(string rootUrl, string apiVersion)
		{
			if (!this.config.Versions.TryGetValue(apiVersion, out var title))
			{
				return null;
			}

			var root = new Uri(rootUrl);
			var schemaRegistry = new SchemaRegistry(this.config.SchemaFilters);
			var paths = new SortedDictionary<string, PathItem>();
			foreach (var description in this.apiExplorer.ApiDescriptions.Where(o => this.config.VersionResolver(o, apiVersion)))
			{
				var path = "/" + description.RelativePath.Split('?')[0];
				if (!paths.TryGetValue(path, out var pathItem))
				{
					paths[path] = pathItem = new PathItem();
				}

				var operation = this.CreateOperation(description, schemaRegistry);
				switch (description.HttpMethod.Method.ToUpperInvariant())
				{
					case "GET": pathItem.get = operation; break;
					case "PUT": pathItem.put = operation; break;
					case "POST": pathItem.post = operation; break;
					case "DELETE": pathItem.delete = operation; break;
					case "PATCH": pathItem.patch = operation; break;
					case "OPTIONS": pathItem.options = operation; break;
					case "HEAD": pathItem.head = operation; break;
				}
			}

			// With ApiKey set, the scheme always names the Authorization header, whatever key name
			// was given; in Swashbuckle, ApiKey returns a builder whose Name and In set these.
			return new SwaggerDocument
			{
				info = new Info { version = apiVersion, title = title },
				host = root.Authority,
				basePath = root.AbsolutePath == "/" ? null : root.AbsolutePath.TrimEnd('/'),
				schemes = new List<string> { root.Scheme },
				paths = paths,
				definitions = schemaRegistry.Definitions,
				securityDefinitions = this.config.ApiKeyName == null ? null : new Dictionary<string, SecurityScheme>
				{
					{ this.config.ApiKeyName, new SecurityScheme { type = "apiKey", name = "Authorization", @in = "header" } }
				}
			};
		}

		private Operation CreateOperation(ApiDescription description, SchemaRegistry schemaRegistry)
		{
			var routeParameters = description.Route.RouteTemplate.Split('/', '{', '}', ':', '?', '*').ToList();
			var responseType = description.ResponseDescription?.ResponseType ?? description.ResponseDescription?.DeclaredType;
			// The single response is always 200 OK, and a void action simply gets no schema;
			// Swashbuckle lists a void action as 204 No Content instead.
			var operation = new Operation
			{
				tags = new List<string> { description.ActionDescriptor.ControllerDescriptor.ControllerName },
				summary = description.Documentation,
				operationId = description.ActionDescriptor.ControllerDescriptor.ControllerName + "_" + description.ActionDescriptor.ActionName,
				parameters = description.ParameterDescriptions.Where(o => o.ParameterDescriptor != null).Select(o =>
				{
					var location = o.Source == ApiParameterSource.FromBody ? "body" : routeParameters.Contains(o.Name, StringComparer.OrdinalIgnoreCase) ? "path" : "query";
					var schema = schemaRegistry.GetOrRegister(o.ParameterDescriptor.ParameterType);
					return location == "body"
						? new Parameter { name = o.Name, @in = location, required = true, schema = schema }
						: new Parameter { name = o.Name, @in = location, required = location == "path" || !o.ParameterDescriptor.IsOptional, type = schema.type ?? "string", format = schema.format };
				}).ToList(),
				responses = new Dictionary<string, Response>
				{
					{ "200", new Response { description = "OK", schema = responseType == null || responseType == typeof(void) ? null : schemaRegistry.GetOrRegister(responseType) } }
				}
			};

			foreach (var operationFilter in this.config.OperationFilters)
			{
				operationFilter.Apply(operation, schemaRegistry, description);
			}

			return operation;
		}
	}

	internal class SwaggerDocsHandler : HttpMessageHandler
	{
		private readonly Func<ISwaggerProvider> provider;

		public SwaggerDocsHandler(Func<ISwaggerProvider> provider)
		{
			this.provider = provider;
		}

		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			var document = this.provider().GetSwagger(request.RequestUri.GetLeftPart(UriPartial.Authority) + request.GetRequestContext().VirtualPathRoot, request.GetRouteData().Values["apiVersion"].ToString());
			var response = document == null
				? request.CreateResponse(HttpStatusCode.NotFound)
				: new HttpResponseMessage { Content = new StringContent(JsonConvert.SerializeObject(document, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), Encoding.UTF8, "application/json") };
			return Task.FromResult(response);
		}
	}

	internal class SwaggerListHandler : HttpMessageHandler
	{
		private readonly Func<ISwaggerProvider> provider;

		private readonly SwaggerDocsConfig config;

		public SwaggerListHandler(Func<ISwaggerProvider> provider, SwaggerDocsConfig config)
		{
			this.provider = provider;
			this.config = config;
		}

		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			var rootUrl = request.RequestUri.GetLeftPart(UriPartial.Authority) + request.GetRequestContext().VirtualPathRoot;
			var html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"/><title>API</title></head><body>\n");
			foreach (var version in this.config.Versions)
			{
				var document = this.provider().GetSwagger(rootUrl, version.Key);
				html.Append($"<h2>{HttpUtility.HtmlEncode(version.Value)}</h2>\n<p><a href=\"swagger/docs/{HttpUtility.UrlEncode(version.Key)}\">swagger/docs/{HttpUtility.HtmlEncode(version.Key)}</a></p>\n<ul>\n");
				foreach (var path in document.paths)
				{
					foreach (var operation in new[] { ("GET", path.Value.get), ("PUT", path.Value.put), ("POST", path.Value.post), ("DELETE", path.Value.delete), ("PATCH", path.Value.patch) }.Where(o => o.Item2 != null))
					{
						html.Append($"<li>{string.Join(", ", operation.Item2.tags ?? new List<string>())}: {operation.Item1} {HttpUtility.HtmlEncode(path.Key)}</li>\n");
					}
				}

				html.Append("</ul>\n");
			}

			html.Append("</body></html>\n");
			return Task.FromResult(new HttpResponseMessage { Content = new StringContent(html.ToString(), Encoding.UTF8, "text/html") });
		}
	}
}
