/*
 * Applies database changes that accompany enabling certain integrations. SetSXeEnabled tightens
 * MaxFieldLength on known bill-to and ship-to address fields to fixed limits. SetProphet21Enabled
 * makes sure the Customer entity has a FreightTerms property configuration that can be viewed and
 * edited. SetProductRecommendationsEnabled adds two export job definitions on the Internal
 * connection when they are missing. Each public method takes a fresh unit of work from the
 * dependency locator, lets the protected helpers change tracked entities, and calls Save once at
 * the end. The helpers therefore persist nothing unless their caller saves.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Defaults;
using Jalnotec.Integration.Enums;


namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    using System;
    using System.Linq;

    
    public class IntegrationConnectorSettingsService : IIntegrationConnectorSettingsService, IDependency
    {
        /// <summary>
        /// Only the factory is held; a new unit of work is requested on every public call.
        /// </summary>
        private readonly IDependencyLocator dependencyLocator;

        private readonly CustomerDefaultsSettings customerDefaultsSettings;

        public IntegrationConnectorSettingsService(IDependencyLocator dependencyLocator, CustomerDefaultsSettings customerDefaultsSettings)
        {
            this.dependencyLocator = dependencyLocator;
            this.customerDefaultsSettings = customerDefaultsSettings;
        }

        /// <summary>
        /// Both address passes share one unit of work, so their edits are committed together by the
        /// single Save. If either pass throws, Save is never reached.
        /// </summary>
        public void SetSXeEnabled()
        {
            var unitOfWork = this.dependencyLocator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();

            SetSXeBillToAddressFields(unitOfWork);
            SetSXeShipToAddressFields(unitOfWork);

            unitOfWork.Save();
        }

        public void SetProphet21Enabled()
        {
            var unitOfWork = this.dependencyLocator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();

            SetProphet21CustomerFreightTermsPropertyConfiguration(unitOfWork);

            unitOfWork.Save();
        }

        /// <summary>
        /// Walks every BillToAddressField row and lowers MaxFieldLength to the SXe limit when the
        /// current value is missing or larger. Examples: Address1 at 50 becomes 30, City at 15
        /// stays 15, and CompanyName with no length gets 30.
        /// </summary>
        protected void SetSXeBillToAddressFields(IUnitOfWork unitOfWork)
        {
            foreach (var billToAddressField in unitOfWork.GetRepository<BillToAddressField>().GetTable())
            {
                var maxFieldLength = this.GetSXeBillToAddressFieldMaxFieldLength(billToAddressField);
                // For names outside the SXe list, the helper returns the field's own length. Such
                // fields stop here when that length is null, or at the next check because the
                // value equals itself, so only listed fields are ever rewritten.
                if (!maxFieldLength.HasValue)
                {
                    continue;
                }

                // Lengths already at or below the limit are kept, so this pass only tightens and
                // never loosens a limit.
                if (billToAddressField.MaxFieldLength.HasValue && billToAddressField.MaxFieldLength.Value <= maxFieldLength.Value)
                {
                    continue;
                }

                billToAddressField.MaxFieldLength = maxFieldLength;
            }
        }

        /// <summary>
        /// Maps the default field names to SXe maximum lengths: 30 for company and the three
        /// address lines, 20 for city, 10 for postal code, 14 for phone and 60 for email. Any other
        /// field gets its current MaxFieldLength back unchanged.
        /// </summary>
        protected int? GetSXeBillToAddressFieldMaxFieldLength(BillToAddressField billToAddressField)
        {
            if (billToAddressField.FieldName == DefaultBillToAddressFields.CompanyName.FieldName ||
                billToAddressField.FieldName == DefaultBillToAddressFields.Address1.FieldName ||
                billToAddressField.FieldName == DefaultBillToAddressFields.Address2.FieldName ||
                billToAddressField.FieldName == DefaultBillToAddressFields.Address3.FieldName)
            {
                return 30;
            }

            if (billToAddressField.FieldName == DefaultBillToAddressFields.City.FieldName)
            {
                return 20;
            }

            if (billToAddressField.FieldName == DefaultBillToAddressFields.PostalCode.FieldName)
            {
                return 10;
            }

            if (billToAddressField.FieldName == DefaultBillToAddressFields.Phone.FieldName)
            {
                return 14;
            }

            if (billToAddressField.FieldName == DefaultBillToAddressFields.Email.FieldName)
            {
                return 60;
            }

            return billToAddressField.MaxFieldLength;
        }

        /// <summary>
        /// Runs the same tighten-only pass as the bill-to version, this time over
        /// ShipToAddressField rows.
        /// </summary>
        protected void SetSXeShipToAddressFields(IUnitOfWork unitOfWork)
        {
            foreach (var shipToAddressField in unitOfWork.GetRepository<ShipToAddressField>().GetTable())
            {
                var maxFieldLength = this.GetSXeShipToAddressFieldMaxFieldLength(shipToAddressField);
                if (!maxFieldLength.HasValue)
                {
                    continue;
                }

                if (shipToAddressField.MaxFieldLength.HasValue && shipToAddressField.MaxFieldLength.Value <= maxFieldLength.Value)
                {
                    continue;
                }

                shipToAddressField.MaxFieldLength = maxFieldLength;
            }
        }

        /// <summary>
        /// Mirrors the bill-to mapping using DefaultShipToAddressFields names with identical
        /// numbers, and echoes the current length for names it does not recognise.
        /// </summary>
        protected int? GetSXeShipToAddressFieldMaxFieldLength(ShipToAddressField shipToAddressField)
        {
            if (shipToAddressField.FieldName == DefaultShipToAddressFields.CompanyName.FieldName ||
                shipToAddressField.FieldName == DefaultShipToAddressFields.Address1.FieldName ||
                shipToAddressField.FieldName == DefaultShipToAddressFields.Address2.FieldName ||
                shipToAddressField.FieldName == DefaultShipToAddressFields.Address3.FieldName)
            {
                return 30;
            }

            if (shipToAddressField.FieldName == DefaultShipToAddressFields.City.FieldName)
            {
                return 20;
            }

            if (shipToAddressField.FieldName == DefaultShipToAddressFields.PostalCode.FieldName)
            {
                return 10;
            }

            if (shipToAddressField.FieldName == DefaultShipToAddressFields.Phone.FieldName)
            {
                return 14;
            }

            if (shipToAddressField.FieldName == DefaultShipToAddressFields.Email.FieldName)
            {
                return 60;
            }

            return shipToAddressField.MaxFieldLength;
        }

        /// <summary>
        /// Ensures the Customer entity has a FreightTerms property configuration, creating and
        /// inserting one when none is found. It then sets both view and edit on that row, whether
        /// it already existed or was just created.
        /// </summary>
        protected void SetProphet21CustomerFreightTermsPropertyConfiguration(IUnitOfWork unitOfWork)
        {
            var propertyConfigurationRepository = unitOfWork.GetRepository<PropertyConfiguration>();

            // First throws when no EntityConfiguration is named Customer. The row is read without
            // tracking because only its Id is used.
            var customerEntityConfiguration = unitOfWork.GetRepository<EntityConfiguration>().GetTableAsNoTracking().First(o => o.Name == "Customer");
            var propertyConfiguration = propertyConfigurationRepository.GetTable().FirstOrDefault(o => o.EntityConfigurationId == customerEntityConfiguration.Id && o.Name == "FreightTerms");
            if (propertyConfiguration == null)
            {
                propertyConfiguration = propertyConfigurationRepository.Create();
                propertyConfiguration.EntityConfigurationId = customerEntityConfiguration.Id;
                propertyConfiguration.Name = "FreightTerms".ToCamelCase();
                propertyConfigurationRepository.Insert(propertyConfiguration);
            }

            // These flags are set on a tracked entity, new or existing, and reach the database
            // only when the caller calls Save.
            propertyConfiguration.CanView = true;
            propertyConfiguration.CanEdit = true;
        }

        /// <summary>
        /// Adds "Export Products RSS Feed" and "Export Historical Orders" job definitions, bound to
        /// the Internal connection, for whichever of the two is missing. It returns without changes
        /// when both already exist or when there is no Internal connection. With only one missing,
        /// only that one is added, and the single Save at the end commits it.
        /// </summary>
        public void SetProductRecommendationsEnabled()
        {
            var unitOfWork = this.dependencyLocator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();

            var jobDefinitionRepository = unitOfWork.GetRepository<JobDefinition>();

            // Existence is tested by PostProcessor rather than Name, so any job carrying this
            // post-processor counts as present.
            var jobDefinitionExportProducts = jobDefinitionRepository.GetTable().Any(o => o.PostProcessor == "Export Products RSS Feed");

            var jobDefinitionExportHistoricalOrders = jobDefinitionRepository.GetTable().Any(o => o.PostProcessor == "Export Historical Orders");

            if (jobDefinitionExportProducts && jobDefinitionExportHistoricalOrders)
            {
                return;
            }

            // SingleOrDefault throws if more than one connection is named Internal. With none, the
            // method leaves before anything is created.
            var internalIntegrationConnection = unitOfWork.GetRepository<IntegrationConnection>().GetTable().SingleOrDefault(o => o.Name == "Internal");
            if (internalIntegrationConnection == null)
            {
                return;
            }

            var jobDefinitionParameterRepository = unitOfWork.GetRepository<JobDefinitionParameter>();

            // Parameters are created from their own repository but are attached through the
            // JobDefinitionParameters collection, not inserted separately.
            if (!jobDefinitionExportProducts)
            {
                var jobDefinition = jobDefinitionRepository.Create();

                jobDefinition.Name = "Export Products RSS Feed";
                jobDefinition.JobType = JobDefinitionType.Export.ToString();
                jobDefinition.PreProcessor = "None";
                jobDefinition.IntegrationProcessor = "None";
                jobDefinition.PostProcessor = "Export Products RSS Feed";
                jobDefinition.IntegrationConnection = internalIntegrationConnection;

                JobDefinitionParameter jobDefinitionParameter = jobDefinitionParameterRepository.Create();
                jobDefinitionParameter.Name = "WebsiteName";
                jobDefinitionParameter.Prompt = "Website Name";
                jobDefinition.JobDefinitionParameters.Add(jobDefinitionParameter);

                jobDefinitionRepository.Insert(jobDefinition);
            }

            // This job takes three parameters ordered by Sequence 0, 1 and 2: an optional website
            // name, a numeric months-to-look-back with default text "6", and a boolean rollup
            // flag.
            if (!jobDefinitionExportHistoricalOrders)
            {
                var jobDefinition = jobDefinitionRepository.Create();

                jobDefinition.Name = "Export Historical Orders";
                jobDefinition.JobType = JobDefinitionType.Export.ToString();
                jobDefinition.PreProcessor = "None";
                jobDefinition.IntegrationProcessor = "None";
                jobDefinition.PostProcessor = "Export Historical Orders";
                jobDefinition.IntegrationConnection = internalIntegrationConnection;

                JobDefinitionParameter websiteNameParameter = jobDefinitionParameterRepository.Create();
                websiteNameParameter.Name = "WebsiteName";
                websiteNameParameter.Prompt = "Website Name (Optional)";
                websiteNameParameter.Sequence = 0;
                jobDefinition.JobDefinitionParameters.Add(websiteNameParameter);

                JobDefinitionParameter monthsToLookBackParameter = jobDefinitionParameterRepository.Create();
                monthsToLookBackParameter.Name = "NumberOfMonthsToLookBack";
                monthsToLookBackParameter.Prompt = "Number of Months to Look Back";
                monthsToLookBackParameter.ValueType = IntegrationParameterValueType.Number.ToString();
                // DefaultValue holds text, so the number is written as the string 6, with
                // ValueType set to Number on the line above.
                monthsToLookBackParameter.DefaultValue = "6";
                monthsToLookBackParameter.Sequence = 1;
                jobDefinition.JobDefinitionParameters.Add(monthsToLookBackParameter);

                JobDefinitionParameter rollupVariantParameter = jobDefinitionParameterRepository.Create();
                rollupVariantParameter.Name = "RollupVariantProductToParent";
                rollupVariantParameter.Prompt = "Rollup Variant Product To Parent (if yes, the variant number is going to be changed to its parent value))";
                rollupVariantParameter.ValueType = IntegrationParameterValueType.Boolean.ToString();
                rollupVariantParameter.Sequence = 2;
                jobDefinition.JobDefinitionParameters.Add(rollupVariantParameter);
                
                jobDefinitionRepository.Insert(jobDefinition);
            }

            // One Save commits whichever definitions and parameters were added above; if both were
            // already present, the method returned earlier.
            unitOfWork.Save();
        }
    }
}
