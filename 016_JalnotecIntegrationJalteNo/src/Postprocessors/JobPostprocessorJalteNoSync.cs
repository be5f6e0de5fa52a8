/*
 * Pushes local reference data to the remote service in four steps: active product relationship
 * list values, languages used by active websites, active websites, and the Product field
 * dictionary. Each step reads rows without change tracking through the shared unit of work, copies
 * the needed fields into a request object, and posts it to a fixed OData path over the connection
 * held by the base class. Execute runs the steps one after another in a fixed order. Each step
 * writes a debug line when it starts and another when it finishes.
 */
namespace Jalnotec.Integration.JalteNo.Postprocessors
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.Attributes;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.JalteNo.Interfaces;
    using Jalnotec.Integration.JalteNo.Models;
    using Jalnotec.Integration.JalteNo.Services;
    using Jalnotec.Integration.WebService.Interfaces;

    using Jalnotec.Admin.DataTypeValidators;

    [DependencyName("JalteNoSync")]
    [IntegrationConnector(IntegrationConnectorType = IntegrationConnectorType.JalteNo)]
    public class JobPostprocessorJalteNoSync : JobPostprocessorJalteNoBase, IJobPostprocessor
    {
        /// <summary>
        /// Relative OData paths, one per sync step, each passed to DoPostRequest together with the
        /// integration connection.
        /// </summary>
        private const string SyncProductRelationshipsApiPath = "odata/productrelationships/syncisc/";
        private const string SyncLanguagesApiPath            = "odata/languages/syncisc/";
        private const string SyncWebsitesApiPath             = "odata/websites/syncisc/";

        private const string SyncBraretiaProductDictionariesApiPath = "odata/iscproductdictionaries/syncisc/";
        /// <summary>
        /// Supplies the Product field definitions that SyncProductDictionaries turns into
        /// dictionary entries.
        /// </summary>
        private readonly IEntityDefinitionProvider entityDefinitionProvider;

        public JobPostprocessorJalteNoSync(
            IUnitOfWorkFactory unitOfWorkFactory,
            IJalteNoApiService jalteNoApiService,
            IEntityDefinitionProvider entityDefinitionProvider,
            IntegrationConnectorSettings integrationConnectorSettings) : base(
            unitOfWorkFactory,
            jalteNoApiService,
            integrationConnectorSettings)
        {
            this.entityDefinitionProvider = entityDefinitionProvider;
        }

        /// <summary>
        /// Runs the four syncs in sequence, and each one sends every row that passes its filters in
        /// a single request, not only rows changed since an earlier run.
        /// </summary>
        public void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            this.SyncProductRelationships();
            this.SyncLanguages();
            this.SyncWebsites();
            this.SyncProductDictionaries();
        }

        internal void SyncProductRelationships()
        {
            this.JobLogger.Debug("SyncProductRelationships Started.");

            // Captured once so that the list and each of its values are judged against the same
            // instant.
            var dateTimeNow = DateTimeProvider.Current.Now;
            // Keeps values of the list named ProductRelationship only while both the list and the
            // value are active. A null DeactivateOn means no end date; otherwise the date must lie
            // after now. For example, a value that deactivated yesterday is dropped even if its
            // list is still open.
            var systemListValues = this.UnitOfWork
                .GetRepository<SystemListValue>()
                .GetTableAsNoTracking().Where(
                    o => o.SystemList.Name.Equals("ProductRelationship")
                         && (o.SystemList.DeactivateOn == null || o.SystemList.DeactivateOn > dateTimeNow)
                         && (o.DeactivateOn == null || o.DeactivateOn > dateTimeNow));

            var syncProductRelationshipsRequest = new SyncProductRelationshipsRequest();
            // The query runs here, and if no values qualify the request is still posted with
            // nothing added to it.
            foreach (var systemListValue in systemListValues)
            {
                syncProductRelationshipsRequest.ProductRelationships.Add(
                    new SyncProductRelationshipsRequest.ProductRelationship { Name = systemListValue.Name });
            }

            this.JalteNoApiService.DoPostRequest(
                this.JalteNoIntegrationConnection,
                SyncProductRelationshipsApiPath,
                syncProductRelationshipsRequest);

            this.JobLogger.Debug("SyncProductRelationships Finished.");
        }

        internal void SyncLanguages()
        {
            this.JobLogger.Debug("SyncLanguages Started.");

            // A language qualifies when at least one of its website links points to an active
            // website; Any returns each language once, even when several active sites use it.
            var languages = this.UnitOfWork.GetRepository<Language>()
                .GetTableAsNoTracking().Where(o => o.WebsiteLanguages.Any(p => p.Website.IsActive));
            var syncLanguagesRequest = new SyncLanguagesRequest();
            foreach (var language in languages)
            {
                syncLanguagesRequest.Languages.Add(
                    new SyncLanguagesRequest.Language
                    {
                        LanguageCode = language.LanguageCode,
                        IsDefault    = language.IsDefault
                    });
            }

            this.JalteNoApiService.DoPostRequest(
                this.JalteNoIntegrationConnection,
                SyncLanguagesApiPath,
                syncLanguagesRequest);

            this.JobLogger.Debug("SyncLanguages Finished.");
        }

        internal void SyncWebsites()
        {
            this.JobLogger.Debug("SyncWebsites Started.");

            // Only active websites are sent; the local website Id goes out as BraretiaWebsiteId so the
            // service can match sites back to this store.
            var websites = this.UnitOfWork.GetRepository<Website>()
                .GetTableAsNoTracking().Where(o => o.IsActive == true);
            var syncWebsitesRequest = new SyncWebsitesRequest();
            foreach (var website in websites)
            {
                syncWebsitesRequest.Websites.Add(
                    new SyncWebsitesRequest.Website
                    {
                        BraretiaWebsiteId = website.Id,
                        Name         = website.Name
                    });
            }

            this.JalteNoApiService.DoPostRequest(
                this.JalteNoIntegrationConnection,
                SyncWebsitesApiPath,
                syncWebsitesRequest);

            this.JobLogger.Debug("SyncWebsites Finished.");
        }

        /// <summary>
        /// Describes each syncable Product field to the remote side, then appends two fixed entries
        /// for attributes and specifications.
        /// </summary>
        private void SyncProductDictionaries()
        {
            this.JobLogger.Debug("SyncProductDictionaries Started.");

            // Field definitions are read as seen by the BRARETIA_Admin role, so fields hidden from that
            // role are never sent.
            var productEntityDefinitions = this
                .entityDefinitionProvider
                .GetByNameForRoles(
                    nameof(Product),
                    new List<string> { "BRARETIA_Admin" })
                .Properties;
            var productDictionariesRequest = new SyncProductDictionariesRequest();
            // JalteNoSyncHelper decides which definitions are sent and how each one's field name,
            // data type and control types are written.
            foreach (var productEntityDefinition in
                     productEntityDefinitions
                         .Where(o => JalteNoSyncHelper.ShouldSyncPropertyDefinition(o)))
            {
                // Length and range limits come from the field's validator type, and any limit that
                // does not apply falls back to 0. A StringValidator gives MinimumLength and
                // MaximumLength. For the value range a DecimalValidator is tried first and then an
                // IntegerValidator, so an integer field limited to 1 to 10 sends MinimumValue 1
                // and MaximumValue 10, with both lengths and MaximumDecimals at 0. Only a
                // DecimalValidator supplies MaximumDecimals.
                productDictionariesRequest.BraretiaProductDictionaries.Add(new SyncProductDictionariesRequest.BraretiaProductDictionary
                {
                    FieldName      = JalteNoSyncHelper.GetPropertyDefinitionFieldName(productEntityDefinition),
                    DataType       = JalteNoSyncHelper.GetPropertyDefinitionDataType(productEntityDefinition),
                    ControlTypes   = JalteNoSyncHelper.GetPropertyDefinitionControlType(productEntityDefinition),
                    MinimumLength  = (productEntityDefinition.DataTypeValidator as StringValidator)?.MinLength ?? 0,
                    MaximumLength  = (productEntityDefinition.DataTypeValidator as StringValidator)?.MaxLength ?? 0,
                    MinimumValue   = (productEntityDefinition.DataTypeValidator as DecimalValidator)?.MinValue ?? (productEntityDefinition.DataTypeValidator as IntegerValidator)?.MinValue ?? 0,
                    MaximumValue   = (productEntityDefinition.DataTypeValidator as DecimalValidator)?.MaxValue ?? (productEntityDefinition.DataTypeValidator as IntegerValidator)?.MaxValue ?? 0,
                    MaximumDecimals = (productEntityDefinition.DataTypeValidator as DecimalValidator)?.DecimalPlaces ?? 0
                });
            }

            // Fixed entry flagged IsAttribute and backed by no Product field definition; it
            // describes attribute values as strings of at most 255 characters, shown with the
            // listed control types.
            productDictionariesRequest.BraretiaProductDictionaries.Add(
                new SyncProductDictionariesRequest.BraretiaProductDictionary
                {
                    FieldName     = "_Attribute",
                    DataType      = "String",
                    ControlTypes  = "TextField,RadioButton,MultiSelect,Dropdown",
                    MaximumLength = 255,
                    IsAttribute   = true
                });

            // Second fixed entry, flagged IsSpecification; unlike the attribute entry it sets no
            // MaximumLength.
            productDictionariesRequest.BraretiaProductDictionaries.Add(
                new SyncProductDictionariesRequest.BraretiaProductDictionary
                {
                    FieldName       = "_Specification",
                    DataType        = "String",
                    ControlTypes    = "HTML,TextArea,TextField",
                    IsSpecification = true
                });

            // All entries go out in a single post, with the two fixed entries placed last.
            this.JalteNoApiService.DoPostRequest(
                this.JalteNoIntegrationConnection,
                SyncBraretiaProductDictionariesApiPath,
                productDictionariesRequest);

            this.JobLogger.Debug("SyncProductDictionaries Finished.");
        }
    }
}
