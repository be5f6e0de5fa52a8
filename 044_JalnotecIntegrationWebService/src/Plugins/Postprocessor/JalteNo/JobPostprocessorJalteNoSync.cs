/*
 * Pushes four lists to a remote HTTP API, one POST each, in a fixed order: product relationship
 * names, language codes used by active websites, active websites, and a dictionary of product
 * fields built from entity definitions. Each sync step reads its data without change tracking,
 * fills a small request class, and hands it to CallJalteNo. CallJalteNo serializes the request in
 * camel case and posts it with a bearer token from the base class. A non-success status is logged
 * rather than thrown, so the later steps still run. JobLogger must be set before Execute, because
 * every step logs through it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using GemBox.Spreadsheet;
using Jalnotec.Admin.DataTypeValidators;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.SystemSetting.Groups.Integration;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Attributes;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.WebService.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.JalteNo
{
    using System.Runtime.CompilerServices;

    [DependencyName("JalteNoSync")]
    [IntegrationConnector(IntegrationConnectorType = IntegrationConnectorType.Import)]
    public class JobPostprocessorJalteNoSync : JobPostprocessorJalteNoBase, IJobPostprocessor, ITransientLifetime
    {
        /// <summary>
        /// Name sent in place of ContentManager; see GetPropertyDefinitionFieldName.
        /// </summary>
        private const string ProductContentPropertyName = "ProductContent";
        /// <summary>
        /// These paths have no leading slash, so each resolves relative to the connection URL set
        /// as HttpClient.BaseAddress. A base address ending in '/' keeps its own path, and the path
        /// is appended after it.
        /// </summary>
        private const string SyncProductRelationshipsApiPath = "odata/productrelationships/syncisc/";
        private const string SyncLanguagesApiPath = "odata/languages/syncisc/";
        private const string SyncWebsitesApiPath = "odata/websites/syncisc/";
        private const string SyncBraretiaProductDictionariesApiPath = "odata/iscproductdictionaries/syncisc/";
        /// <summary>
        /// Used only by SyncProductDictionaries to read the Product entity's field definitions.
        /// </summary>
        private readonly IEntityDefinitionProvider entityDefinitionProvider;
        public JobPostprocessorJalteNoSync(IUnitOfWorkFactory unitOfWorkFactory, IntegrationConnectorSettings integrationConnectorSettings, ICacheManager cacheManager, IEntityDefinitionProvider entityDefinitionProvider) : base(unitOfWorkFactory, integrationConnectorSettings, cacheManager)
        {
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        /// <summary>
        /// Must be assigned before Execute; the sync steps and CallJalteNo call it directly, so a
        /// null value throws NullReferenceException.
        /// </summary>
        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        /// <summary>
        /// Steps run one after another, each with its own POST. An exception from any of them, such
        /// as a failed HTTP send surfacing through .Result, stops the ones after it.
        /// </summary>
        public void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            this.SyncProductRelationships();
            this.SyncLanguages();
            this.SyncWebsites();
            this.SyncProductDictionaries();
        }

        public void Cancel()
        {
        }

        private void SyncProductRelationships()
        {
            this.JobLogger.Debug("SyncProductRelationships Started.");
            // Keeps only values whose parent system list is named "ProductRelationship". The query
            // runs when the foreach enumerates it, and an empty result still posts an empty list.
            var productrelationships = UnitOfWork.GetRepository<SystemListValue>().GetTableAsNoTracking().Where(o => o.SystemList.Name.Equals("ProductRelationship"));
            var productRelationshipsList = new SyncProductRelationshipsRequest();
            foreach (var productRelationship in productrelationships)
            {
                productRelationshipsList.ProductRelationships.Add(new SyncProductRelationshipsRequest.ProductRelationship
                {
                    Name = productRelationship.Name
                });
            }

            this.CallJalteNo(SyncProductRelationshipsApiPath, productRelationshipsList);
            this.JobLogger.Debug("SyncProductRelationships Finished.");
        }

        private void SyncLanguages()
        {
            this.JobLogger.Debug("SyncLanguages Started.");
            // A language is kept when at least one of its website links points to an active
            // website. The query is over Language rows, so a language used by several active
            // websites is sent once.
            var languages = UnitOfWork.GetRepository<Language>().GetTableAsNoTracking().Where(o => o.WebsiteLanguages.Any(p => p.Website.IsActive));
            var languageslist = new SyncLanguagesRequest();
            foreach (var language in languages)
            {
                languageslist.Languages.Add(new SyncLanguagesRequest.Language
                {
                    LanguageCode = language.LanguageCode
                });
            }

            this.CallJalteNo(SyncLanguagesApiPath, languageslist);
            this.JobLogger.Debug("SyncLanguages Finished.");
        }

        private void SyncWebsites()
        {
            this.JobLogger.Debug("SyncWebsites Started.");
            // Only active websites are sent, and each Id goes out as BraretiaWebsiteId.
            var websites = UnitOfWork.GetRepository<Website>().GetTableAsNoTracking().Where(o => o.IsActive);
            var websiteslist = new SyncWebsitesRequest();
            foreach (var website in websites)
            {
                websiteslist.Websites.Add(new SyncWebsitesRequest.Website
                {
                    BraretiaWebsiteId = website.Id,
                    Name = website.Name,
                });
            }

            this.CallJalteNo(SyncWebsitesApiPath, websiteslist);
            this.JobLogger.Debug("SyncWebsites Finished.");
        }

        private void SyncProductDictionaries()
        {
            this.JobLogger.Debug("SyncProductDictionaries Started.");
            // Field definitions are read as the BRARETIA_Admin role sees them, so the CanView and
            // CanEdit flags checked below reflect that role.
            var properties = entityDefinitionProvider.GetByNameForRoles("Product", new List<string> { "BRARETIA_Admin" }).Properties;
            var syncProductDictionariesRequest = new SyncProductDictionariesRequest();

            // ShouldSyncPropertyDefinition drops hidden, collection, Guid and key or audit fields
            // before any entry is built.
            foreach (var propertyDefinition in properties.Where(o => this.ShouldSyncPropertyDefinition(o)))
            {
                syncProductDictionariesRequest.BraretiaProductDictionaries.Add(new SyncProductDictionariesRequest.BraretiaProductDictionary
                {
                    FieldName = this.GetPropertyDefinitionFieldName(propertyDefinition),
                    DataType = this.GetPropertyDefinitionDataType(propertyDefinition),
                    ControlTypes = this.GetPropertyDefinitionControlType(propertyDefinition),
                    MinimumLength = (propertyDefinition.DataTypeValidator as StringValidator)?.MinLength ?? 0,
                    MaximumLength = (propertyDefinition.DataTypeValidator as StringValidator)?.MaxLength ?? 0,
                    MinimumValue = (propertyDefinition.DataTypeValidator as DecimalValidator)?.MinValue ?? (propertyDefinition.DataTypeValidator as IntegerValidator)?.MinValue ?? 0,
                    MaximumValue = (propertyDefinition.DataTypeValidator as DecimalValidator)?.MaxValue ?? (propertyDefinition.DataTypeValidator as IntegerValidator)?.MaxValue ?? 0,
                    MaximumDecimals = (propertyDefinition.DataTypeValidator as DecimalValidator)?.DecimalPlaces ?? 0,
                });
            }

            // Two fixed entries are appended after the property-derived ones. Their control lists
            // match the defaults that GetPropertyDefinitionControlType returns for plain fields
            // and for ContentManager.
            syncProductDictionariesRequest.BraretiaProductDictionaries.Add(new SyncProductDictionariesRequest.BraretiaProductDictionary
            {
                FieldName = "_Attribute",
                DataType = "String",
                ControlTypes = "TextField,RadioButton,MultiSelect,Dropdown",
                MaximumLength = 255,
                IsAttribute = true
            });

            // MaximumLength is left unset here, so it serializes as 0, unlike the 255 of the
            // attribute entry.
            syncProductDictionariesRequest.BraretiaProductDictionaries.Add(new SyncProductDictionariesRequest.BraretiaProductDictionary
            {
                FieldName = "_Specification",
                DataType = "String",
                ControlTypes = "HTML,TextArea,TextField",
                IsSpecification = true
            });

            this.CallJalteNo(SyncBraretiaProductDictionariesApiPath, syncProductDictionariesRequest);
            this.JobLogger.Debug("SyncProductDictionaries Finished.");
        }

        /// <summary>
        /// Returns false when the field is neither viewable nor editable for the role used above,
        /// when its type is a collection or Guid, or when it is the key or an audit field.
        /// Everything else is synced.
        /// </summary>
        private bool ShouldSyncPropertyDefinition(PropertyDefinitionDto propertyDefinition)
        {
            if (!propertyDefinition.CanView && !propertyDefinition.CanEdit)
            {
                return false;
            }

            // Only a type declared exactly as ICollection<T> matches here. A List<T> property, for
            // instance, has List<> as its generic definition and passes this check.
            if ((propertyDefinition.PropertyType.IsGenericType && propertyDefinition.PropertyType.GetGenericTypeDefinition() == typeof(ICollection<>)) ||
                (propertyDefinition.PropertyType == typeof(Guid)) ||
                (propertyDefinition.PropertyType == typeof(Guid?)))
            {
                return false;
            }

            // Names are compared through EqualsIgnoreCase, so a field named "id" is caught the
            // same as "Id".
            if (propertyDefinition.Name.EqualsIgnoreCase("Id") ||
                propertyDefinition.Name.EqualsIgnoreCase("CreatedBy") ||
                propertyDefinition.Name.EqualsIgnoreCase("CreatedOn") ||
                propertyDefinition.Name.EqualsIgnoreCase("ModifiedBy") ||
                propertyDefinition.Name.EqualsIgnoreCase("ModifiedOn"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ContentManager is renamed to ProductContent; any other name has only its first character
        /// upper-cased, so "shortDescription" becomes "ShortDescription". An empty name makes
        /// First() throw InvalidOperationException.
        /// </summary>
        private string GetPropertyDefinitionFieldName(PropertyDefinitionDto propertyDefinition)
        {
            if (propertyDefinition.Name.EqualsIgnoreCase("ContentManager"))
            {
                return JobPostprocessorJalteNoSync.ProductContentPropertyName;
            }

            return propertyDefinition.Name.First().ToString().ToUpper() + propertyDefinition.Name.Substring(1);
        }

        /// <summary>
        /// Only exact type matches count: DateTime or DateTimeOffset (nullable or not) give
        /// "DateTime", bool gives "Boolean", and decimal or int give "Number". Any other type, long
        /// and double included, falls through to "String".
        /// </summary>
        private string GetPropertyDefinitionDataType(PropertyDefinitionDto propertyDefinition)
        {
            if (propertyDefinition.PropertyType == typeof(DateTimeOffset) ||
                propertyDefinition.PropertyType == typeof(DateTimeOffset?) ||
                propertyDefinition.PropertyType == typeof(DateTime) ||
                propertyDefinition.PropertyType == typeof(DateTime?))
            {
                return "DateTime";
            }

            if (propertyDefinition.PropertyType == typeof(bool) ||
                propertyDefinition.PropertyType == typeof(bool?))
            {
                return "Boolean";
            }

            if (propertyDefinition.PropertyType == typeof(decimal) ||
                propertyDefinition.PropertyType == typeof(decimal?) ||
                propertyDefinition.PropertyType == typeof(int) ||
                propertyDefinition.PropertyType == typeof(int?))
            {
                return "Number";
            }

            return "String";
        }

        /// <summary>
        /// Uses the same type groups as GetPropertyDefinitionDataType, so a "Number" field always
        /// gets "Decimal" and a "DateTime" field gets the picker pair. The type checks come first,
        /// so the ContentManager name only matters when its type matches none of them. The
        /// EntityBase check matches that exact type, not subclasses.
        /// </summary>
        private string GetPropertyDefinitionControlType(PropertyDefinitionDto propertyDefinition)
        {
            if (propertyDefinition.PropertyType == typeof(DateTimeOffset) ||
               propertyDefinition.PropertyType == typeof(DateTimeOffset?) ||
               propertyDefinition.PropertyType == typeof(DateTime) ||
               propertyDefinition.PropertyType == typeof(DateTime?))
            {
                return "DatePicker,DateTimePicker";
            }

            if (propertyDefinition.PropertyType == typeof(bool) ||
                propertyDefinition.PropertyType == typeof(bool?))
            {
                return "Toggle";
            }

            if (propertyDefinition.PropertyType == typeof(decimal) ||
                propertyDefinition.PropertyType == typeof(decimal?) ||
                propertyDefinition.PropertyType == typeof(int) ||
                propertyDefinition.PropertyType == typeof(int?))
            {
                return "Decimal";
            }

            if (propertyDefinition.PropertyType == typeof(EntityBase))
            {
                return "TextField";
            }

            if (propertyDefinition.Name.EqualsIgnoreCase("ContentManager"))
            {
                return "HTML,TextArea,TextField";
            }

            return "TextField,RadioButton,MultiSelect,Dropdown";
        }

        /// <summary>
        /// A new HttpClient is created and disposed on every call, and GetToken is asked for a
        /// token each time, so each of the four posts authenticates on its own.
        /// </summary>
        private void CallJalteNo(string path, object contentValue)
        {
            using (var httpClient = new HttpClient())
            {
                httpClient.BaseAddress = new Uri(JalteNoIntegrationConnection.Url);
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", this.GetToken());

                // Camel casing is applied here, so the C# property names below decide the JSON
                // keys, for example BraretiaWebsiteId becomes braretiaWebsiteId.
                var requestData = JsonConvert.SerializeObject(contentValue, new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() });
                this.JobLogger.Debug("Request content: " + requestData);
                var content = new StringContent(requestData, Encoding.UTF8, "application/json");
                // Blocks on the task; a send failure surfaces as an AggregateException and leaves
                // this method uncaught.
                var postResult = httpClient.PostAsync(path, content).Result;
                if (postResult == null)
                {
                    this.JobLogger.Error("Error calling API. Response is null.");
                    return;
                }

                // A failed status is only logged, so Execute carries on with the next sync step.
                if (!postResult.IsSuccessStatusCode)
                {
                    this.JobLogger.Error($"Error calling API. Status Code: {postResult.StatusCode}. Reason Phrase: {postResult.ReasonPhrase}.");
                }
            }
        }

        /// <summary>
        /// The request classes fix the JSON shape; this one posts as
        /// {"productRelationships":[{"name":...}]}.
        /// </summary>
        private class SyncProductRelationshipsRequest
        {
            public List<ProductRelationship> ProductRelationships { get; set; } = new List<ProductRelationship>();

            public class ProductRelationship
            {
                public string Name { get; set; }
            }
        }

        private class SyncLanguagesRequest
        {
            public List<Language> Languages { get; set; } = new List<Language>();

            public class Language
            {
                public string LanguageCode { get; set; }
            }
        }

        private class SyncWebsitesRequest
        {
            public List<Website> Websites { get; set; } = new List<Website>();

            public class Website
            {
                public Guid BraretiaWebsiteId { get; set; }

                public string Name { get; set; }
            }
        }

        private class SyncProductDictionariesRequest
        {
            /// <summary>
            /// This is a public field rather than a property; Json.NET serializes it all the same,
            /// as braretiaProductDictionaries.
            /// </summary>
            public List<BraretiaProductDictionary> BraretiaProductDictionaries = new List<BraretiaProductDictionary>();

            /// <summary>
            /// Each entry serializes all ten members, so fields left unset go out as false or 0
            /// instead of being omitted.
            /// </summary>
            public class BraretiaProductDictionary
            {
                public string FieldName { get; set; }

                public string DataType { get; set; }

                public string ControlTypes { get; set; }

                public bool IsSpecification { get; set; }

                public bool IsAttribute { get; set; }

                public int MinimumLength { get; set; }

                public int MaximumLength { get; set; }

                public decimal MinimumValue { get; set; }

                public decimal MaximumValue { get; set; }

                public int MaximumDecimals { get; set; }
            }
        }
    }
}
