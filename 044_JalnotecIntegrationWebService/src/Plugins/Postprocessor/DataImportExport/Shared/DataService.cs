/*
 * Reads entity records as rows of label/value pairs and writes records back as JSON. When the
 * object name is one of three product child collections, there is no query and every column is a
 * real property of the matching entity, a single SQL statement reads them straight from the
 * database. Otherwise `GetData` walks OData pages, with `GetDataPage` flattening each JSON record
 * into rows through `GetContent`, `GetCustomProperties` and `GetDataItem`. `BaseUri` and
 * `UserNameToRunAs` must be set before any call. The bearer token and a per-base-URI HTTP handler
 * are cached and reused across calls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Security;
using Jalnotec.Data.Entities;
using Jalnotec.IdentityServer;
using Jalnotec.IdentityServer.AspNetIdentity;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;
using Jalnotec.Integration.WebService.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared
{
	[Obsolete("This has been replaced by LinqDataService")]
	public class DataService : IDataService, IDependency
	{
		#region Fields

		/// <summary>
		/// Supplies the `HttpClient` for every request; `GetHttpClient` passes it the base URI, a
		/// ten-minute timeout and the cached handler.
		/// </summary>
		private readonly HttpClientProvider httpClientProvider;
		protected readonly IDataUriHelper DataUriHelper;
		protected readonly IEntityDefinitionHelper EntityDefinitionHelper;
		/// <summary>
		/// Cached bearer token shared by every request this instance makes. It is filled on first
		/// use when blank and replaced when a GET gets a 401.
		/// </summary>
		protected string BearerToken;

		/// <summary>
		/// Static, so all instances pointing at the same base URI share one handler and its cookie
		/// container.
		/// </summary>
		private static readonly ConcurrentDictionary<string, HttpClientHandler> HttpClientHandlerByBaseUri = new ConcurrentDictionary<string, HttpClientHandler>();

		#endregion

		#region Constructors

		/// <summary>
		/// Resolves the HTTP client provider from the dependency locator and then defers to the
		/// three-argument constructor.
		/// </summary>
		public DataService(IDataUriHelper dataUriHelper, IEntityDefinitionHelper entityDefinitionHelper)
			: this(dataUriHelper, entityDefinitionHelper, DependencyLocator.Current.GetInstance<HttpClientProvider>())
		{
		}

		public DataService(IDataUriHelper dataUriHelper, IEntityDefinitionHelper entityDefinitionHelper, HttpClientProvider httpClientProvider)
		{
			DataUriHelper = dataUriHelper;
			EntityDefinitionHelper = entityDefinitionHelper;
			this.httpClientProvider = httpClientProvider;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Minutes added to UTC date values before export. For example, -300 turns a UTC value of
		/// 10:00 into 05:00.
		/// </summary>
		public int UserLocalDateTimeOffset { get; set; }

		/// <summary>
		/// Required before `GetData` or token requests, which throw `ArgumentNullException` when it
		/// is blank. It is also the key for the shared handler cache.
		/// </summary>
		public string BaseUri { get; set; }

		/// <summary>
		/// User whose roles go into the bearer token and whose hidden entities and properties are
		/// filtered out of SQL exports.
		/// </summary>
		public string UserNameToRunAs { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Asks the service for a count while pulling a single row of a single column, so the
		/// payload stays small whatever the record count.
		/// </summary>
		public int GetRecordCount(string objectName, string exportQuery, IEnumerable<string> exportColumns)
		{
			// With no export columns the query falls back to the `id` column.
			var queryColumnName = exportColumns.FirstOrDefault() ?? "id";
			var serviceUri = DataUriHelper.GetServiceUriForExport(objectName, exportQuery, new[] { queryColumnName }, 0);
			// These options start with `&`, so they are joined onto the query string the helper
			// built. `@odata.count` then holds the total match count, not the one returned row.
			var query = serviceUri + "&$count=true&$top=1";
			return JObject.Parse(GetDataFromServiceAsync(query).Result)["@odata.count"].Value<int>();
		}


		/// <summary>
		/// The record id goes into the import URI, and the properties are sent as a PATCH body.
		/// </summary>
		public async Task UpdateRecordAsync(string objectName, Guid id, Dictionary<string, string> properties)
		{
			var serviceUri = DataUriHelper.GetServiceUriForImport(objectName, id);
			await PatchDataToServiceAsync(serviceUri, properties);
		}

		public async Task InsertRecordAsync(string objectName, Dictionary<string, string> properties)
		{
			var serviceUri = DataUriHelper.GetServiceUriForImport(objectName, null);
			await PostDataToServiceAsync(serviceUri, properties);
		}

		/// <summary>
		/// Builds a client for the current `BaseUri`. `new Uri` throws if `BaseUri` is null or not
		/// an absolute URI.
		/// </summary>
		private HttpClient GetHttpClient()
		{
			// The handler factory only runs when no handler is cached for this base URI. The
			// cookie is added once, when the handler is created, and is then sent on every request
			// through that handler.
			return httpClientProvider.GetHttpClient(new Uri(BaseUri), TimeSpan.FromMinutes(10), HttpClientHandlerByBaseUri.GetOrAdd(BaseUri, baseUri =>
			{
				CookieContainer cookieContainer = new CookieContainer();

				cookieContainer.Add(new Uri(baseUri), new Cookie("MasterEditMode_IsEnabled", "true"));
				return new HttpClientHandler
				{
					CookieContainer = cookieContainer
				};
			}));
		}
		/// <summary>
		/// An iterator, so nothing runs until enumeration starts. The SQL path yields one fully
		/// sorted list. The OData path yields after each page, and each yield returns the same list
		/// holding every row accumulated so far.
		/// </summary>
		public virtual IEnumerable<List<List<KeyValuePair<string, string>>>> GetData(string objectName, string exportQuery, IEnumerable<string> exportColumns)
		{
			IEnumerable<string> complexObjects;
			string customPropertiesEntity;

			if (BaseUri.IsBlank())
			{
				throw new ArgumentNullException(nameof(BaseUri));
			}

			// The SQL path is taken only with a blank query and when every requested column names
			// a property of the entity type, compared case-insensitively. An empty column list
			// also passes, because `All` over no items is true.
			if (objectName == "product.ProductImages" && exportQuery.IsBlank() && EntityMemberChecker<ProductImage>.AreValidMembers(exportColumns) ||
				objectName == "product.Documents" && exportQuery.IsBlank() && EntityMemberChecker<Document>.AreValidMembers(exportColumns) ||
				objectName == "product.AttributeValues" && exportQuery.IsBlank() && EntityMemberChecker<AttributeValue>.AreValidMembers(exportColumns))
			{
				VerifyEntityAccess("Product".ToCamelCase());

				// Column 0 is always the product number, so `displayNames[i]` lines up with reader
				// ordinal `i` for every added column.
				var sqlCommand = new StringBuilder("select p.ERPNumber");
				var displayNames = new List<string> { "Product.Product Number" };

				if (objectName == "product.ProductImages")
				{
					var vettedColumns = VerifyExportColumns("ProductImage".ToCamelCase(), exportColumns);

					foreach (var column in vettedColumns)
					{
						sqlCommand.Append(", pi." + column);
						displayNames.Add(EntityDefinitionHelper.GetPropertyLabel("productImage", column));
					}

					sqlCommand.Append(@" from dbo.Product p join dbo.ProductImage pi on p.Id = pi.ProductId");
				}
				else if (objectName == "product.Documents")
				{
					var languageFieldFound = false;
					var vettedColumns = VerifyExportColumns("Document".ToCamelCase(), exportColumns);

					foreach (var column in vettedColumns)
					{
						if (column.EqualsIgnoreCase("language"))
						{
							// Only checks access to the language code column; the result is
							// discarded and the call exists to throw when access is denied.
							VerifyExportColumns("Language".ToCamelCase(), ["LanguageCode".ToCamelCase()]);

							languageFieldFound = true;

							sqlCommand.Append(", l.LanguageCode");
						}
						else
						{
							sqlCommand.Append(", d." + column);
						}

						displayNames.Add(EntityDefinitionHelper.GetPropertyLabel("document", column));
					}

					sqlCommand.Append(@" from dbo.Product p join dbo.Document d on p.Id = d.ParentId");

					if (languageFieldFound)
					{
						// A left join keeps documents that have no language; their language code
						// column reads as `DBNull`, whose string form is empty.
						sqlCommand.Append(@" left join dbo.Language l on d.LanguageId = l.Id");
					}
				}
				else
				{
					var vettedColumns = VerifyExportColumns("AttributeValue".ToCamelCase(), exportColumns);

					foreach (var column in vettedColumns)
					{
						if (column.EqualsIgnoreCase("attributeType"))
						{
							VerifyExportColumns("AttributeType".ToCamelCase(), ["Name".ToCamelCase()]);

							sqlCommand.Append(", at.Name");
						}
						else
						{
							sqlCommand.Append(", av." + column);
						}

						displayNames.Add(EntityDefinitionHelper.GetPropertyLabel("attributeValue", column));
					}

					// This view links products to attribute values. The attribute type join
					// supplies `at.Name` when the `attributeType` column is requested.
					sqlCommand.Append(@"
from dbo.ProductAttributeValueView pav
join dbo.Product p on p.Id = pav.ProductId
join dbo.AttributeValue av on av.Id = pav.AttributeValueId
join dbo.AttributeType at on at.Id = av.AttributeTypeId
");
				}

				// The connection string is read by name from the application configuration file.
				// The `using` declarations close the reader, command and connection when the
				// iterator finishes or is disposed.
				using var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["JalnoTec.Commerce"].ConnectionString);
				using var command = new SqlCommand(sqlCommand.ToString(), connection);
				connection.Open();
				using var reader = command.ExecuteReader();
				var results = new List<List<KeyValuePair<string, string>>>();

				while (reader.Read())
				{
					var value = new List<KeyValuePair<string, string>>();

					// Iterates the display names, one more than the vetted columns, matching the
					// SELECT list exactly.
					for (var i = 0; i < displayNames.Count; i++)
					{
						string columnValue = null;
						var columnValueObject = reader[i];

						// Only `DateTimeOffset` values are shifted. A value of
						// `DateTime.MinValue`, or one that overflows when the offset is added,
						// leaves `columnValue` null, and the raw value's string is used instead.
						if (columnValueObject is DateTimeOffset columnValueObjectAsDateTimeOffset)
						{
							var dateTime = columnValueObjectAsDateTimeOffset.UtcDateTime;
							try
							{
								if (dateTime != DateTime.MinValue)
								{
									columnValue = dateTime.AddMinutes(UserLocalDateTimeOffset).ToString(CultureInfo.InvariantCulture);
								}
							}
							catch (ArgumentOutOfRangeException)
							{
							}
						}

						// Labels come from the entity definitions, so each row is a list of
						// label/value pairs in SELECT order.
						value.Add(new KeyValuePair<string, string>(displayNames[i], columnValue ?? columnValueObject.ToString()));
					}

					results.Add(value);
				}

				// Rows are ordered by the product number string using the current culture's
				// comparison, not numerically.
				results.Sort((w1, w2) => w1[0].Value.CompareTo(w2[0].Value));
				// The whole SQL result is handed back as a single batch, and the iterator then
				// ends.
				yield return results;
				yield break;
			}

			var exportColumnsArray = exportColumns.ToArray();
			complexObjects = EntityDefinitionHelper.GetComplexObjects(objectName.Split('.').ToList()[0]);
			// Columns that name complex objects of the top-level entity (the part before the first
			// dot), compared case-insensitively.
			var expandedColumns = exportColumnsArray.Where(o => complexObjects.Any(p => string.Equals(p, o, StringComparison.CurrentCultureIgnoreCase))).ToArray();
			// Below eight complex columns everything goes into one request. For example, ten
			// columns with eight complex ones give a main URI with the two plain columns and,
			// below, a second URI with the eight complex ones plus the first plain column.
			var exportColumnsWithoutExpandedColumns = expandedColumns.Length < 8 ? exportColumnsArray : exportColumnsArray.Except(expandedColumns).ToArray();
			var serviceUri = DataUriHelper.GetServiceUriForExport(objectName, exportQuery, exportColumnsWithoutExpandedColumns);
			string expandedServiceUri = null;

			// this is too clunky.  Here is the issue. you can't pull in all expanded columns because metadata would be huge, thus failing.  So we pull in more than one id column at a specific size to get the name.
			if (expandedColumns.Length >= 8)
			{
				var queryColumnName = exportColumnsArray.Except(expandedColumns).FirstOrDefault() ?? "id";
				// Adding one plain column to the expanded request keeps both responses describing
				// the same records, which `GetDataPage` pairs by position.
				expandedServiceUri = DataUriHelper.GetServiceUriForExport(objectName, exportQuery, expandedColumns.Union(new[] { queryColumnName }));
			}

			var entities = new List<List<KeyValuePair<string, string>>>();
			var objectNames = objectName.Split('.').ToList();

			// Gets the default language, persona, and device from service.
			var defaultLanguageId = GetDefaultLanguage();
			// These lookups go through the no-client path of `GetDataFromServiceAsync`, which
			// fills `BearerToken`. That is why they must run before the paging loop, which passes
			// its own client and skips the token check.
			var defaultPersonaId = GetDefaultPersona();
			var defaultDeviceType = GetDefaultDevice();

			// Gets the Entity Model Name to set up custom properties.
			customPropertiesEntity = objectNames.Count > 1 ? EntityDefinitionHelper.GetPropertyTypeName(objectNames[0], objectNames[1]) : objectNames[0];

			// Holds labels, not property names, because `GetCustomProperties` compares against
			// labels when picking and padding values.
			var customProperties =
				exportColumnsArray.Where(exportColumn => EntityDefinitionHelper.IsCustomProperty(customPropertiesEntity, exportColumn))
					.Select(exportColumn => EntityDefinitionHelper.GetPropertyLabel(customPropertiesEntity, exportColumn)).ToList();

			// Key is the main page URI and Value is the expanded page URI, which may be null.
			var serviceUrlPair = new KeyValuePair<string, string>(serviceUri, expandedServiceUri);
			var client = GetHttpClient();
			// `GetDataPage` returns a default pair when there is no next link, which ends the
			// loop; a blank key also stops it.
			while (!Equals(serviceUrlPair, default(KeyValuePair<string, string>)) && !serviceUrlPair.Key.IsBlank())
			{
				// Appends this page's rows to `entities` and returns the next-link pair.
				serviceUrlPair = GetDataPage(serviceUrlPair, objectNames, exportColumnsArray, entities, customProperties, defaultLanguageId, defaultPersonaId, defaultDeviceType, client);

				// `entities` is never cleared, so each yield contains all earlier pages as well as
				// the new one.
				yield return entities;
			}
		}

		/// <summary>
		/// Returns the value of the first entry whose key matches case-insensitively, or null when
		/// none matches, since a default pair has a null value.
		/// </summary>
		public virtual string GetPropertyValue(List<KeyValuePair<string, string>> entity, string propertyName)
		{
			return entity.FirstOrDefault(o => o.Key.EqualsIgnoreCase(propertyName)).Value;
		}

		/// <summary>
		/// Sends a blocking GET for languages filtered by `isDefault` and takes the `languageCode`
		/// of the first result. It throws `DataException` when the result is empty or has no such
		/// property.
		/// </summary>
		protected virtual string GetDefaultLanguage()
		{
			if (JObject.Parse(GetDataFromServiceAsync(@"/api/v1/admin/Languages?$filter=isDefault").Result)["value"].FirstOrDefault() is JObject defaultLanguage &&
				defaultLanguage.Properties().FirstOrDefault(o => o.Name.EqualsIgnoreCase("languageCode")) is JProperty defaultLanguageProperty)
			{
				return defaultLanguageProperty.Value.ToString();
			}

			throw new DataException("No Default Language specified.");
		}

		/// <summary>
		/// Works like the language lookup, but returns the default persona's `name`, which is the
		/// value `GetContent` compares against the `Content.Persona` column.
		/// </summary>
		protected virtual string GetDefaultPersona()
		{
			if (JObject.Parse(GetDataFromServiceAsync(@"/api/v1/admin/Personas?$filter=isDefault").Result)["value"].FirstOrDefault() is JObject defaultPersona &&
				defaultPersona.Properties().FirstOrDefault(o => o.Name.EqualsIgnoreCase("name")) is JProperty defaultPersonaProperty)
			{
				return defaultPersonaProperty.Value.ToString();
			}

			throw new DataException("No Default Persona specified.");
		}

		protected virtual string GetDefaultDevice()
		{
			// Until this is supported in the API, we just manually set it to Desktop.
			return "Desktop";
		}

		/// <summary>
		/// Fetches one main page and, when a URI is given, the matching expanded page. It turns
		/// each record into one or more rows appended to `entities`, then returns the pair of next
		/// links for the following call.
		/// </summary>
		protected virtual KeyValuePair<string, string> GetDataPage(KeyValuePair<string, string> serviceUriPair, List<string> objectNames, IEnumerable<string> exportColumns, List<List<KeyValuePair<string, string>>> entities, IEnumerable<string> customProperties, string defaultLanguage, string defaultPersona, string defaultDeviceType, HttpClient client)
		{
			var jsonRecords = JObject.Parse(GetDataFromServiceAsync(serviceUriPair.Key, client).Result);
			var jsonRecordsArray = jsonRecords["value"];
			JToken jsonExpandedRecordsArray = null;
			JObject jsonExpandedRecords = null;

			// if we have pulled complex objects, get the json records out of that too.
			if (!serviceUriPair.Value.IsBlank())
			{
				jsonExpandedRecords = JObject.Parse(GetDataFromServiceAsync(serviceUriPair.Value, client).Result);
				jsonExpandedRecordsArray = jsonExpandedRecords["value"];
			}

			var index = 0;

			foreach (JObject jsonRecord in jsonRecordsArray)
			{
				// merge the expanded records with the other json records.  FWIW, the merge sucks.
				if (jsonExpandedRecordsArray != null)
				{
					// we don't want to merge the custom properties here.  We'll do that in the next section.
					jsonRecord.Remove("customProperties");
					// Pairs records by position, so both responses must return the same records in
					// the same order; a shorter expanded array makes `ElementAt` throw. Union
					// merging appends array items from the expanded record that are not already
					// present.
					jsonRecord.Merge(jsonExpandedRecordsArray.ElementAt(index), new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Union });
				}

				var nonContentFields = new List<KeyValuePair<string, string>>();
				var contentFieldGroups = new List<List<KeyValuePair<string, string>>>();
				foreach (var property in jsonRecord)
				{
					// Custom properties stay on the record-level fields, so they are repeated on
					// every row the record produces.
					if (property.Key.EqualsIgnoreCase("CustomProperties"))
					{
						var customPropertyValues = GetCustomProperties(property, objectNames[0], customProperties);
						nonContentFields.AddRange(customPropertyValues);
					}
					else if (property.Key.EqualsIgnoreCase("ContentManager"))
					{
						// Content manager data becomes row groups, each later combined with the
						// record-level fields.
						contentFieldGroups = GetContent(defaultLanguage, defaultPersona, defaultDeviceType, property, exportColumns);
					}
					else
					{
						// Array properties are child collections: each element becomes its own
						// field group, and so later its own row.
						if (property.Value.Type == JTokenType.Array)
						{
							// Each element is cast to `JObject`, so an array of plain values would
							// throw here.
							foreach (JObject jsonProperty in property.Value)
							{
								var fields = new List<KeyValuePair<string, string>>();
								var innerContentFieldGroups = new List<List<KeyValuePair<string, string>>>();
								foreach (var innerProperty in jsonProperty)
								{
									// For a two-part name such as product plus a child collection,
									// child fields are labelled using the child's entity type
									// name; for a single-part name the top-level entity is used.
									if (objectNames.Count > 1)
									{
										if (innerProperty.Key.EqualsIgnoreCase("ContentManager"))
										{
											innerContentFieldGroups = GetContent(defaultLanguage, defaultPersona, defaultDeviceType, innerProperty, exportColumns);
										}
										else if (innerProperty.Key.EqualsIgnoreCase("CustomProperties"))
										{
											var entityName = EntityDefinitionHelper.GetPropertyTypeName(objectNames[0], objectNames[1]);
											var customPropertyValues = GetCustomProperties(innerProperty, entityName, customProperties);
											fields.AddRange(customPropertyValues);
										}
										else
										{
											var entityName = EntityDefinitionHelper.GetPropertyTypeName(objectNames[0], objectNames[1]);
											fields.AddRange(GetDataItem(entityName, innerProperty));
										}
									}
									else
									{
										fields.AddRange(GetDataItem(objectNames[0], innerProperty));
									}
								}

								// Each content group found on a child element yields a separate
								// group, with the content fields placed before the child's fields.
								if (innerContentFieldGroups.Count > 0)
								{
									foreach (var contentField in innerContentFieldGroups)
									{
										var mergedList = new List<KeyValuePair<string, string>>();
										mergedList.AddRange(contentField);
										mergedList.AddRange(fields);
										contentFieldGroups.Add(mergedList);
									}
								}
								else
								{
									contentFieldGroups.Add(fields);
								}
							}
						}
						else
						{
							// Scalar properties of a child export go through `GetParentDataItem`,
							// so their labels carry the entity name and do not clash with child
							// column labels.
							nonContentFields.AddRange(objectNames.Count > 1 ? GetParentDataItem(objectNames[0], property) : GetDataItem(objectNames[0], property));
						}
					}
				}

				// Merge in the Content manager items.
				// The order of the object names going in is [TOP ENTITY, INNER ENTITY, INNER ENTITY, ...].
				// So for example, ProductPriceBreak comes in as [Product, ProductPriceBreak]
				if (contentFieldGroups.Count > 0)
				{
					// One row per group. For example, a product with three child elements yields
					// three rows, each starting with the product's own fields.
					foreach (var contentField in contentFieldGroups)
					{
						var mergedList = new List<KeyValuePair<string, string>>();
						mergedList.AddRange(nonContentFields);
						mergedList.AddRange(contentField);
						entities.Add(mergedList);
					}
				}
				else
				{
					// Ignore incorrectly duplicated top-level data because of the API's inner join (e.g. "product.brandid" should only exist once not for every attribute value).
					if (objectNames.Count != 2)
					{
						// With a two-part name and no child groups the record produces no row at
						// all.
						entities.Add(nonContentFields);
					}
				}

				index++;
			}

			// A missing next link means this was the last page.
			var nextLink = jsonRecords["@odata.nextLink"]?.ToString();
			string expandedNextLink = null;
			if (jsonExpandedRecords != null)
			{
				expandedNextLink = jsonExpandedRecords["@odata.nextLink"]?.ToString();
			}

			// Only the main link decides whether paging continues. A null expanded link simply
			// makes the next page skip the merge.
			if (nextLink == null)
			{
				return default(KeyValuePair<string, string>);
			}

			return new KeyValuePair<string, string>(nextLink, expandedNextLink);
		}

		/// <summary>
		/// Converts the element to key value pairs with the values being column headers and the data they will have.
		/// </summary>
		/// <param name="defaultLanguage">The desired language.</param>
		/// <param name="defaultPersona">The desired persona.</param>
		/// <param name="defaultDeviceType">The desired device type</param>
		/// <param name="element">The element to be converted.</param>
		/// <param name="exportColumns">The columns to extract from a field</param>
		/// <returns>Returns a list of KeyValuePairs for the Content Manager elements.</returns>
		protected virtual List<List<KeyValuePair<string, string>>> GetContent(string defaultLanguage, string defaultPersona, string defaultDeviceType, KeyValuePair<string, JToken> element, IEnumerable<string> exportColumns)
		{
			// Builds one group per content entry. Published entries keep only the highest revision
			// for each persona, language and device combination, and drafts are all kept with an
			// empty publish date. For example, published revisions 3 and 5 for the same
			// combination leave only revision 5.
			var fields = new List<List<KeyValuePair<string, string>>>();
			// An empty content manager value skips both passes, leaving only the empty placeholder
			// group added below.
			if (element.Value.HasValues)
			{
				// Add "Live" content from subject to the export data.
				foreach (var live in ((JArray)((JObject)element.Value).Properties().FirstOrDefault(o => o.Name.EqualsIgnoreCase("Contents")).Value).Where(o => ((JObject)o).Property("publishToProductionOn").Value != null && !(((JObject)o).Property("publishToProductionOn").Value).ToString().IsBlank()).Select(o => new { personaId = ((JObject)o).Property("personaId").Value.ToString(), languageId = ((JObject)o).Property("languageId").Value.ToString(), deviceType = ((JObject)o).Property("deviceType").Value.ToString() }).Distinct().Select(p => ((JArray)((JObject)element.Value).Properties().FirstOrDefault(o => o.Name.EqualsIgnoreCase("Contents")).Value).Where(o => ((JObject)o).Property("publishToProductionOn").Value != null && !(((JObject)o).Property("publishToProductionOn").Value).ToString().IsBlank()).Where(o => ((JObject)o).Property("personaId").Value.ToString() == p.personaId && ((JObject)o).Property("languageId").Value.ToString() == p.languageId && ((JObject)o).Property("deviceType").Value.ToString() == p.deviceType).OrderByDescending(o => Convert.ToInt32(((JObject)o).Property("revision").Value.ToString())).First()))
				{
					// The distinct combinations compare by value because they are anonymous types.
					// `revision` must parse as an integer or `Convert.ToInt32` throws.
					fields.Add(new List<KeyValuePair<string, string>>
					{
						new KeyValuePair<string, string>("Content.Language", ((JObject)((JObject)live).Property("language").Value).Property("languageCode").Value.ToString()),
						new KeyValuePair<string, string>("Content.Persona", ((JObject)((JObject)live).Property("persona").Value).Property("name").Value.ToString()),
						new KeyValuePair<string, string>("Content.DeviceType", ((JObject)live).Property("deviceType").Value.ToString()),
						new KeyValuePair<string, string>("Content.PublishToProductionOn", ((JObject)live).Property("publishToProductionOn").Value.ToString()),
						new KeyValuePair<string, string>("Content.Html", ((JObject)live).Property("html").Value.ToString()),
					});
				}

				// Add "Draft" content from subject to the export data.
				foreach (var draft in ((JArray)((JObject)element.Value).Properties().FirstOrDefault(o => o.Name.EqualsIgnoreCase("Contents")).Value).Where(o => ((JObject)o).Property("publishToProductionOn").Value == null || ((JObject)o).Property("publishToProductionOn").Value.ToString().IsBlank()))
				{
					fields.Add(new List<KeyValuePair<string, string>>
					{
						new KeyValuePair<string, string>("Content.Language", ((JObject)((JObject)draft).Property("language").Value).Property("languageCode").Value.ToString()),
						new KeyValuePair<string, string>("Content.Persona", ((JObject)((JObject)draft).Property("persona").Value).Property("name").Value.ToString()),
						new KeyValuePair<string, string>("Content.DeviceType", ((JObject)draft).Property("deviceType").Value.ToString()),
						new KeyValuePair<string, string>("Content.PublishToProductionOn", string.Empty),
						new KeyValuePair<string, string>("Content.Html", ((JObject)draft).Property("html").Value.ToString()),
					});
				}
			}

			// Unless all content is requested, only the live content for the default language, persona and device type is kept.
			if (!exportColumns.Any(o => string.Equals(o, "allContent", StringComparison.OrdinalIgnoreCase)))
			{
				// Keeps a group only if its language, persona and device match the defaults,
				// ignoring case, and it has a publish date, so drafts are always dropped here.
				fields = fields.Where(o => o.Exists(p => string.Equals(p.Key, "Content.Language", StringComparison.OrdinalIgnoreCase) && string.Equals(p.Value, defaultLanguage, StringComparison.OrdinalIgnoreCase)) &&
					o.Exists(p => string.Equals(p.Key, "Content.Persona", StringComparison.OrdinalIgnoreCase) && string.Equals(p.Value, defaultPersona, StringComparison.OrdinalIgnoreCase)) &&
					o.Exists(p => string.Equals(p.Key, "Content.DeviceType", StringComparison.OrdinalIgnoreCase) && string.Equals(p.Value, defaultDeviceType, StringComparison.OrdinalIgnoreCase)) &&
					o.Exists(p => string.Equals(p.Key, "Content.PublishToProductionOn", StringComparison.OrdinalIgnoreCase) && !p.Value.IsBlank()))
					.ToList();
			}

			// A placeholder group of empty values makes sure the record still produces a row with
			// the same content columns.
			if (fields.Count == 0)
			{
				fields.Add(new List<KeyValuePair<string, string>>
				{
					new KeyValuePair<string, string>("Content.Language", string.Empty),
					new KeyValuePair<string, string>("Content.Persona", string.Empty),
					new KeyValuePair<string, string>("Content.DeviceType", string.Empty),
					new KeyValuePair<string, string>("Content.PublishToProductionOn", string.Empty),
					new KeyValuePair<string, string>("Content.Html", string.Empty),
				});
			}

			return fields;
		}

		// Custom properties are split into separate columns for every Cat/Prod.
		protected virtual List<KeyValuePair<string, string>> GetCustomProperties(KeyValuePair<string, JToken> element, string objectName, IEnumerable<string> customProperties)
		{
			// Expects the element value to be an array of objects with `name` and `value`, and
			// maps each name to its label.
			var customPropertyValues = new List<KeyValuePair<string, string>>();

			foreach (JObject property in element.Value)
			{
				var customPropertyName = property.GetValue("name").ToString();
				var customPropertyValue = property.GetValue("value").ToString();
				var customPropertyLabel = EntityDefinitionHelper.GetPropertyLabel(objectName, customPropertyName);
				var customProperty = new KeyValuePair<string, string>(customPropertyLabel, customPropertyValue);

				// Only custom properties the caller requested, matched by label ignoring case, are
				// kept.
				if (customProperties.Any(o => o.EqualsIgnoreCase(customPropertyLabel)))
				{
					customPropertyValues.Add(customProperty);
				}
			}

			// needed to handle export of entities that don't have all properties
			foreach (var customProperty in customProperties.Where(customProperty => customPropertyValues.Any(o => o.Key.EqualsIgnoreCase(customProperty)) == false))
			{
				// Pads missing requested labels with empty values so every row has the same
				// columns. For example, requesting Color and Size on a record that has only
				// Color=Red gives Color:Red then Size with an empty value.
				customPropertyValues.Add(new KeyValuePair<string, string>(customProperty, string.Empty));
			}

			return customPropertyValues;
		}

		/// <summary>
		/// Turns one JSON property into labelled fields. Plain values become one field, while
		/// complex objects expand into their natural-key values, recursing one level for keys that
		/// name nested complex members.
		/// </summary>
		protected virtual List<KeyValuePair<string, string>> GetDataItem(string objectName, KeyValuePair<string, JToken> property, bool includeObjectName = false)
		{
			var fields = new List<KeyValuePair<string, string>>();

			// Null or empty values produce no field at all, so the column is absent from that row.
			if (property.Value.ToString().IsBlank())
			{
				return fields;
			}

			// Natural keys are the properties used to identify the related object in the export,
			// in place of its raw id.
			if (EntityDefinitionHelper.IsPropertyComplexObject(objectName, property.Key))
			{
				/*  Complex objects need their names to be included in natural key fields.  Thus, we are using
				 *  a combination of entity name and object name to build the natural key field names.*/
				var naturalKeys = EntityDefinitionHelper.GetNaturalKeysOfProperty(objectName, property.Key).ToList();

				// category.attributetype breaks convention as we export "categoryid" not "category"
				if (objectName == "categoryAttributeType" && property.Key == "category")
				{
					// This pairing exports the related category by its id, so `id` is added as a
					// natural key.
					naturalKeys.Add("id");
				}

				// With no natural keys the column is still emitted, with an empty value, to keep
				// its position.
				if (!naturalKeys.Any())
				{
					// Pretty with attribute type, category, etc.
					var prettyKey = includeObjectName
						? EntityDefinitionHelper.GetPropertyWithEntityLabel(objectName, property.Key)
						: EntityDefinitionHelper.GetPropertyLabel(objectName, property.Key);

					fields.Add(new KeyValuePair<string, string>(prettyKey, string.Empty));
				}
				else if (naturalKeys.Count() > 1)
				{
					/* This only supports one level of complex objects.  Example TopClass.Subclass.Natural Key.  */
					var complexPropertyType = EntityDefinitionHelper.GetPropertyTypeName(objectName, property.Key);
					// The complex members of the property's type are used to tell nested-object
					// keys apart from plain keys.
					var complexObjectsMembers = EntityDefinitionHelper.GetComplexObjects(complexPropertyType);

					foreach (var key in naturalKeys)
					{
						// A key matches a complex member either by name or as that name plus `Id`.
						// For example, the key `brandId` matches the member `brand`.
						var complexObject = complexObjectsMembers
							.FirstOrDefault(o => string.Equals(o, key, StringComparison.OrdinalIgnoreCase) ||
												string.Equals(o + "Id", key, StringComparison.OrdinalIgnoreCase));

						if (complexObject != null)
						{
							var jcomplexObjectToken = ((JObject)property.Value).Properties()
								.FirstOrDefault(o => o.Name.EqualsIgnoreCase(complexObject));

							if (jcomplexObjectToken != null)
							{
								var naturalKeyLabel = EntityDefinitionHelper.GetPropertyLabel(objectName, property.Key);

								// Enumerating a `JProperty` yields its single value, so this body
								// runs once for the matched nested object.
								foreach (var complexObjectValue in jcomplexObjectToken)
								{
									var complexObjectItem =
										new KeyValuePair<string, JToken>(complexObject, complexObjectValue);
									var complexObjectPropertyType =
										EntityDefinitionHelper.GetPropertyTypeName(objectName, property.Key);
									var dataItems = GetDataItem(complexObjectPropertyType, complexObjectItem);
									fields.AddRange(dataItems.Select(dataItem =>
										new KeyValuePair<string, string>(
											naturalKeyLabel + "." + dataItem.Key,
											dataItem.Value)));
								}
							}
						}
						else
						{
							// The key name match here is case-sensitive, unlike most comparisons
							// in this class. A missing key yields a null value.
							var token = ((JObject)property.Value).Children().Cast<JProperty>()
								.FirstOrDefault(o => o.Name == key);

							var prettyKey = EntityDefinitionHelper.GetPropertyWithParentEntityLabel(objectName,
								property.Key, key);
							var value = token?.Value.ToString();
							fields.Add(new KeyValuePair<string, string>(prettyKey, value));
						}
					}
				}
				else
				{
					// With exactly one natural key, the field uses the property's own label and
					// the key's value.
					var key = naturalKeys.First();
					var token = ((JObject)property.Value).Children().Cast<JProperty>().FirstOrDefault(o => o.Name == key);
					var prettyKey = EntityDefinitionHelper.GetPropertyLabel(objectName, property.Key);
					var prettyValue = token?.Value.ToString();

					fields.Add(new KeyValuePair<string, string>(prettyKey, prettyValue));
				}
			}
			else
			{
				var prettyKey = includeObjectName
					? EntityDefinitionHelper.GetPropertyWithEntityLabel(objectName, property.Key)
					: EntityDefinitionHelper.GetPropertyLabel(objectName, property.Key);

				var value = property.Value.ToString();

				// Date properties are shifted by `UserLocalDateTimeOffset` in the same way as in
				// the SQL path.
				if (EntityDefinitionHelper.GetPropertyType(objectName, property.Key) == typeof(DateTimeOffset) || EntityDefinitionHelper.GetPropertyType(objectName, property.Key) == typeof(DateTimeOffset?))
				{
					if (!value.IsBlank())
					{
						// The explicit cast throws if the token cannot be read as a
						// `DateTimeOffset`; only an overflow while adding minutes is caught.
						var dateTime = ((DateTimeOffset)property.Value).UtcDateTime;
						try
						{
							if (dateTime != DateTime.MinValue)
							{
								value = dateTime.AddMinutes(UserLocalDateTimeOffset).ToString(CultureInfo.InvariantCulture);
							}
						}
						catch (ArgumentOutOfRangeException)
						{
							// On overflow the original JSON text is exported unchanged.
							value = property.Value.ToString();
						}
					}
				}

				fields.Add(new KeyValuePair<string, string>(prettyKey, value));
			}

			return fields;
		}

		// Always include object name as it can be unique for Category, ValueBasedAttribute and Date Based Attribute.
		protected virtual List<KeyValuePair<string, string>> GetParentDataItem(string objectName, KeyValuePair<string, JToken> property)
		{
			// Produces a single field with an entity-qualified label and the raw string value,
			// with no complex-object or date handling.
			return new List<KeyValuePair<string, string>>
			{
				new KeyValuePair<string, string>(EntityDefinitionHelper.GetPropertyWithEntityLabel(objectName, property.Key), property.Value.ToString()),
			};
		}

		/// <summary>
		/// Central GET path that returns the response body as a string.
		/// </summary>
		protected virtual async Task<string> GetDataFromServiceAsync(string serviceUri, HttpClient existingClient = null)
		{
			// A supplied client is used as is, and the token is not checked; callers must have
			// filled `BearerToken` first.
			if (existingClient != null)
			{
				return await DoRequestAsync(serviceUri, existingClient);
			}

			// Without a client the token is fetched on first use, and a new client is taken from
			// `GetHttpClient`.
			if (BearerToken.IsBlank())
			{
				BearerToken = await GetBearerTokenAsync();
			}

			return await DoRequestAsync(serviceUri, GetHttpClient());
		}

		/// <summary>
		/// Every request asks for JSON and carries the bearer token when one is cached.
		/// </summary>
		private HttpRequestMessage CreateRequest(HttpMethod httpMethod, string serviceUri, HttpContent content = null)
		{
			var httpRequestMessage = new HttpRequestMessage(httpMethod, serviceUri)
			{
				Content = content
			};

			httpRequestMessage.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

			if (!BearerToken.IsBlank())
			{
				httpRequestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", BearerToken);
			}

			return httpRequestMessage;
		}

		/// <summary>
		/// Sends a GET and, on a 401, refreshes the token once and retries. Any failure, including
		/// the `DataException` thrown inside the try, is caught and rethrown as a `DataException`
		/// naming the URI.
		/// </summary>
		protected async Task<string> DoRequestAsync(string serviceUri, HttpClient client)
		{
			try
			{
				var result = await client.SendAsync(CreateRequest(HttpMethod.Get, serviceUri));
				if (result.IsSuccessStatusCode)
				{
					return await result.Content.ReadAsStringAsync();
				}

				if (result.StatusCode == HttpStatusCode.Unauthorized)
				{
					// On a 401 a new token is requested and the request is retried once.
					BearerToken = await GetBearerTokenAsync();
					result = await client.SendAsync(CreateRequest(HttpMethod.Get, serviceUri));
					if (result.IsSuccessStatusCode)
					{
						return await result.Content.ReadAsStringAsync();
					}
				}

				// This exception is caught by the handler below, so callers receive the wrapped
				// message.
				throw new DataException("There was a problem connecting to the OData endpoint using address: " + serviceUri + ". " + result.ReasonPhrase);
			}
			catch (Exception ex)
			{
				throw new DataException("There was a problem connecting to the OData endpoint using address: " + serviceUri + ". " + ex.GetFullErrorMessage());
			}
		}

		/// <summary>
		/// Serializes the body to JSON and sends it as PATCH, fetching a token first if none is
		/// cached. There is no 401 retry here.
		/// </summary>
		protected virtual async Task PatchDataToServiceAsync(string serviceUri, object body)
		{
			if (BearerToken.IsBlank())
			{
				BearerToken = await GetBearerTokenAsync();
			}

			var serializedContent = JsonConvert.SerializeObject(body);
			var response = await GetHttpClient().SendAsync(CreateRequest(new HttpMethod("PATCH"), serviceUri, new StringContent(serializedContent, Encoding.UTF8, "application/json")));
			// The response body is read before the status check, and its text is not used.
			await response.Content.ReadAsStringAsync();

			if (!response.IsSuccessStatusCode)
			{
				throw new DataException("Patch failed.");
			}
		}

		/// <summary>
		/// Serializes the body and sends it as a POST. A non-success status throws, and there is no
		/// 401 retry.
		/// </summary>
		protected virtual async Task PostDataToServiceAsync(string serviceUri, object body)
		{
			if (BearerToken.IsBlank())
			{
				BearerToken = await GetBearerTokenAsync();
			}

			var serializedContent = JsonConvert.SerializeObject(body);
			// This StringContent is sent as application/json, like the PATCH body.
			var response = await GetHttpClient().SendAsync(CreateRequest(HttpMethod.Post, serviceUri, new StringContent(serializedContent, Encoding.UTF8, "application/json")));

			if (!response.IsSuccessStatusCode)
			{
				throw new DataException("Post failed.");
			}
		}

		/// <summary>
		/// Builds an admin JSON web token for `UserNameToRunAs` from the identity store. Both
		/// `BaseUri` and the user name must be non-blank.
		/// </summary>
		protected async Task<string> GetBearerTokenAsync()
		{
			if (BaseUri.IsBlank())
			{
				throw new ArgumentNullException(nameof(BaseUri));
			}

			if (UserNameToRunAs.IsBlank())
			{
				throw new ArgumentNullException(nameof(UserNameToRunAs));
			}

			// The identity context and user manager are disposed once the token has been produced.
			using (var dbContext = new IdentityDbContext(Core.Interfaces.Providers.ConnectionStringProvider.Current.ConnectionStringName))
			using (var userManager = new IdentityUserManager(new IdentityUserStore(dbContext), Jalnotec.IdentityServer.Options.SecurityOptionsType.Console))
			{
				// An unknown user name throws with the invalid-access message, so no token is
				// issued.
				var user = await userManager.FindByNameAsync(UserNameToRunAs);

				if (user == null)
				{
					throw new Exception(ExceptionMessages.InvalidAccessAttempt);
				}

				// The principal carries the user's roles and a name-identifier claim holding the
				// user id, and both go into the signed token.
				var identity = new GenericIdentity(UserNameToRunAs);
				var roles = await userManager.GetRolesAsync(user.Id);

				var principal = new ClaimsPrincipal(new GenericPrincipal(identity, roles.ToArray()));
				((ClaimsIdentity)principal.Identity).AddClaim(new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier", user.Id));

				return Factory.GetAdminJsonWebToken(principal, IdentityServerUrlProvider.GetIdentityServerUrl());
			}
		}

		/// <summary>
		/// Throws when the entity is hidden for `UserNameToRunAs`; otherwise it does nothing.
		/// </summary>
		internal void VerifyEntityAccess(string entityName)
		{
			if (EntityDefinitionHelper.IsHidden(entityName, UserNameToRunAs))
			{
				throw new ArgumentOutOfRangeException(nameof(entityName), "You do not have access to " + entityName);
			}
		}

		/// <summary>
		/// Checks entity access, then drops hidden columns ignoring case. For example, requesting
		/// `name` and `cost` with `cost` hidden returns just `name`; if every column is hidden, it
		/// throws.
		/// </summary>
		internal IEnumerable<string> VerifyExportColumns(string entityName, IEnumerable<string> exportColumns)
		{
			VerifyEntityAccess(entityName);

			var hiddenProperties = EntityDefinitionHelper.HiddenProperties(entityName, UserNameToRunAs);
			// `Except` also removes duplicate column names, so a column requested twice appears
			// once.
			var vettedColumns = exportColumns.Except(hiddenProperties, StringComparer.OrdinalIgnoreCase).ToArray();

			if (!vettedColumns.Any())
			{
				throw new ArgumentOutOfRangeException(nameof(exportColumns), "You do not have access to columns " + string.Join(", ", exportColumns) + " on " + entityName);
			}

			return vettedColumns;
		}

		private static class EntityMemberChecker<T>
		{
			/// <summary>
			/// Built once per entity type and shared across all calls, holding public property
			/// names compared without case.
			/// </summary>
			private static readonly HashSet<string> Properties = typeof(T).GetProperties().Select(prop => prop.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);

			public static bool AreValidMembers(IEnumerable<string> memberNames)
			{
				// True only when every name is a property of `T`.
				return memberNames.All(name => Properties.Contains(name));
			}
		}

		#endregion
	}
}
