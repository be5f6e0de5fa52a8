/*
 * At startup, and only when inRiver integration is enabled in settings, this adds a fixed set of
 * inRiver integration job definitions with their steps, field maps and parameters, plus a custom
 * property on the category entity. Run creates one internal integration connection and passes it
 * to each job-building method in a fixed order, after the category property is added. The builders
 * add their rows through the UnitOfWork that this class inherits, and Run calls UnitOfWork.Save
 * only once, after every builder has returned. Each builder is protected virtual, so a subclass
 * can replace one job's layout and leave the order in Run unchanged.
 */
using System;
using System.Linq;
using Jalnotec.Core.Enums;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Integration;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.WebService.SystemSettings;

namespace Jalnotec.Integration.WebService.StartupTasks
{
    [BootStrapperOrder(12)]
    public class CreateInRiverIntegrationJobs : CreateIntegrationJobsBase
    {
        /// <summary>
        /// Passes both dependencies to CreateIntegrationJobsBase; this class declares no fields or
        /// state of its own.
        /// </summary>
        public CreateInRiverIntegrationJobs(IUnitOfWorkFactory unitOfWorkFactory, IIntegrationJobSchedulingService integrationJobSchedulingService)
          : base(unitOfWorkFactory, integrationJobSchedulingService)
        {
        }

        public override void Run(Owin.IAppBuilder app, System.Web.Http.HttpConfiguration config)
        {
            // When InRiverEnabled is false, the method returns before any connection, property or
            // job is created and before Save. A site with the feature off therefore gets no
            // inRiver rows at all.
            if (!SettingsGroupProvider.Current.Get<InRiverIntegrationSettings>().InRiverEnabled)
                return;

            // One connection is created here and shared by all seven job builders below; the
            // category property call does not take it.
            IntegrationConnection connection = CreateInternalIntegrationConnection();
            // Runs ahead of every job builder. The Category Refresh job below maps
            // UniqueIdentifier to InRiverChannelNodeEntityId on Category records.
            CreateInRiverCustomPropertyForCategory();
            CreateInRiverCommonVocabularyIntegrationJob(connection);
            CreateInRiverProductRefreshIntegrationJob(connection);
            CreateInRiveItemRefreshIntegrationJob(connection);
            CreateInRiverCategoryRefreshIntegrationJob(connection);
            CreateInRiverResourceRefreshIntegrationJob(connection);
            CreateInRiverFileTransferIntegrationJob(connection);
            CreateInRiverChannelCreationIntegrationJob(connection);

            // Save is reached only when every call above returns normally. An exception in any
            // builder skips it.
            UnitOfWork.Save();
        }

        /// <summary>
        /// Builds a one-step Refresh job whose source kind is InRiverChannel, the same source kind
        /// the Category Refresh job uses. The step reads files matching the wildcard
        /// *_Channel_*.xml and uses systemSetting as its target.
        /// </summary>
        protected virtual void CreateInRiverChannelCreationIntegrationJob(IntegrationConnection connection)
        {
            IRepository<JobDefinition> integrationJobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            string description = "inRiver Channel Creation";

            JobDefinition integrationJobDefinition =
              AddJobDefinition(JobDefinitionStandardJobName.InRiverChannelCreation, connection, "InRiverLookupInformation", "InRiverChannel", "FieldMap", integrationJobDefinitionRepository, JobDefinitionType.Refresh, description);

            JobDefinitionStep channelImportStep = AddJobDefinitionStep(integrationJobDefinition, 1, "inRiver Channel Refresh", "systemSetting", "ChannelName", "*_Channel_*.xml");

            // This WebSite lookup is the only field map in this file given an error-handling
            // argument: LookupErrorHandlingType.Warning, passed as its string name. Every
            // AddJobDefinitionStepFieldMap call here passes its two flags as opposite values,
            // either false,true or true,false.
            AddJobDefinitionStepFieldMap(channelImportStep, "Lookup", "ChannelName", "WebSite", false, true, LookupErrorHandlingType.Warning.ToString());
            // For a StaticValue map, the second argument carries the value itself. Here the text
            // InRiverIntegration_InRiverChannelEntityId goes to Name.
            AddJobDefinitionStepFieldMap(channelImportStep, "StaticValue", "InRiverIntegration_InRiverChannelEntityId", "Name", false, true);
            AddJobDefinitionStepFieldMap(channelImportStep, "Field", "UniqueIdentifier", "Value", true, false);
        }

        /// <summary>
        /// Makes sure the category entity configuration has a string custom property named
        /// inRiverChannelNodeEntityId, edited with a text field control.
        /// </summary>
        protected virtual void CreateInRiverCustomPropertyForCategory()
        {
            // First throws InvalidOperationException if no "category" entity configuration exists,
            // so startup fails here before any job is added. The read is untracked, so only its Id
            // is used. The name is matched ignoring case, as SQL Server's collation matches it (the
            // row is named "Category"), so PostgreSQL finds it too.
            var categoryEntityConfiguration = UnitOfWork.GetRepository<EntityConfiguration>().GetTableAsNoTracking().First(o => o.Name.ToLower() == "category");
            // Built before the existence check so that its Name and EntityConfigurationId can feed
            // the query below. PropertyType holds the assembly-qualified name of System.String
            // from mscorlib 4.0.
            var customProperty = new PropertyConfiguration
            {
                Name = "inRiverChannelNodeEntityId",
                Label = "inRiver ChannelNode EntityId",
                PropertyType = "System.String, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
                ControlType = "Jalnotec.Admin.ControlTypes.TextFieldControl",
                EntityConfigurationId = categoryEntityConfiguration.Id,
                IsCustomProperty = true,
                IsRequired = false,
                CanEdit = true,
                CanView = true,
                IsTranslatable = false,
            };
            var repository = UnitOfWork.GetRepository<PropertyConfiguration>();
            // The match is on both Name and the category configuration's Id, so a repeat startup
            // finds the existing row and inserts nothing. The name comparison here uses == without
            // ToLower.
            if (repository.GetTableAsNoTracking().FirstOrDefault(o => o.Name == customProperty.Name
                                                   && o.EntityConfigurationId == customProperty.EntityConfigurationId)
                                            == null)
            {
                repository.Insert(customProperty);
            }
        }

        /// <summary>
        /// Three steps, numbered 1 to 3, all read the CVLS\*.xml files. Step 1 writes AttributeType
        /// rows named by CVLId. Step 2 writes AttributeValue rows that look up their AttributeType
        /// by that same CVLId, so it relies on step 1's rows coming first. Step 3 writes
        /// TranslationDictionary entries.
        /// </summary>
        protected virtual void CreateInRiverCommonVocabularyIntegrationJob(IntegrationConnection connection)
        {
            IRepository<JobDefinition> integrationJobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            string description = @"Stores CVL key values in temp table for lookup by subsequent jobs";

            JobDefinition integrationJobDefinition =
              AddJobDefinition(JobDefinitionStandardJobName.InRiverCommonVocabularyRefresh, connection, "InRiverLookupInformation", "InRiverCommonVocabulary", "InRiverCommonVocabulary", integrationJobDefinitionRepository, JobDefinitionType.Refresh, description);
            // The mask is a verbatim string, so the backslash in CVLS\*.xml stays a literal folder
            // separator rather than an escape.
            JobDefinitionStep layoutStep = AddJobDefinitionStep(integrationJobDefinition, 1, "inRiver Attribute Type", "AttributeType", "CVLId, Id", @"CVLS\*.xml");
            AddJobDefinitionStepFieldMap(layoutStep, "StaticValue", "1", "IsActive", true, false);
            AddJobDefinitionStepFieldMap(layoutStep, "Field", "CVLId", "Label", true, false);
            AddJobDefinitionStepFieldMap(layoutStep, "Field", "CVLId", "Name", false, true);

            JobDefinitionStep layoutObjectStep = AddJobDefinitionStep(integrationJobDefinition, 2, "inRiver Attribute Values", "AttributeValue", "CVLId, Id, Index, Key, Value", @"CVLS\*.xml");
            AddJobDefinitionStepFieldMap(layoutObjectStep, "StaticValue", "1", "IsActive", true, false);
            AddJobDefinitionStepFieldMap(layoutObjectStep, "Lookup", "CVLId", "AttributeType", false, true);
            AddJobDefinitionStepFieldMap(layoutObjectStep, "Field", "Index", "SortOrder", true, false);
            AddJobDefinitionStepFieldMap(layoutObjectStep, "Field", "Value", "Value", false, true);

            JobDefinitionStep layoutContentStep = AddJobDefinitionStep(integrationJobDefinition, 3, "inRiver Translation Dictionary", "TranslationDictionary", "Value", @"CVLS\*.xml");
            // Source gets the fixed text AttributeValue. Keyword comes from Key and Language from
            // a lookup, both flagged false,true, while Translation takes Value.
            AddJobDefinitionStepFieldMap(layoutContentStep, "StaticValue", "AttributeValue", "Source", true, false);
            AddJobDefinitionStepFieldMap(layoutContentStep, "Field", "Key", "Keyword", false, true);
            AddJobDefinitionStepFieldMap(layoutContentStep, "Lookup", "Language", "Language", false, true);
            AddJobDefinitionStepFieldMap(layoutContentStep, "Field", "Value", "Translation", true, false);
        }

        /// <summary>
        /// Four steps read *_Product_*.xml. Step 1 creates StyleClass rows named by ProductGroup.
        /// Step 2 initializes Product rows. Step 3 adds description content, a model number and a
        /// vendor. Step 4 fills the AttributeValues child collection.
        /// </summary>
        protected virtual void CreateInRiverProductRefreshIntegrationJob(IntegrationConnection connection)
        {
            IRepository<JobDefinition> integrationJobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            string description = "inRiver Product Refresh";

            JobDefinition integrationJobDefinition =
              AddJobDefinition(JobDefinitionStandardJobName.InRiverProductRefresh, connection, "InRiverLookupInformation", "InRiverProduct", "FieldMap", integrationJobDefinitionRepository, JobDefinitionType.Refresh, description);
            JobDefinitionStep StyleClassImportStep = AddJobDefinitionStep(integrationJobDefinition, 1, "inRiver Variant Type Refresh", "StyleClass", "ProductGroup", "*_Product_*.xml");
            AddJobDefinitionStepFieldMap(StyleClassImportStep, "StaticValue", "1", "IsActive", true, false);
            AddJobDefinitionStepFieldMap(StyleClassImportStep, "Field", "ProductGroup", "Description", true, false);
            AddJobDefinitionStepFieldMap(StyleClassImportStep, "Field", "ProductGroup", "Name", false, true);

            JobDefinitionStep productInitializeStep = AddJobDefinitionStep(integrationJobDefinition, 2, "inRiver Product Initializer", "Product", "ProductNumber,ProductGroup", "*_Product_*.xml");
            // The StyleClass lookup uses the same ProductGroup column that step 1 turned into
            // StyleClass names, which is why step 1 precedes this step.
            AddJobDefinitionStepFieldMap(productInitializeStep, "Lookup", "ProductGroup", "StyleClass", true, false);
            AddJobDefinitionStepFieldMap(productInitializeStep, "Field", "ProductNumber", "ShortDescription", true, false);
            AddJobDefinitionStepFieldMap(productInitializeStep, "Field", "ProductNumber", "UrlSegment", true, false);
            AddJobDefinitionStepFieldMap(productInitializeStep, "Field", "UniqueIdentifier", "Name", true, false);
            // Steps 2, 3 and 4 each map UniqueIdentifier to ERPNumber with flags false,true, and
            // in each step it is the only map with that pair. All three steps therefore share this
            // ERPNumber mapping.
            AddJobDefinitionStepFieldMap(productInitializeStep, "Field", "UniqueIdentifier", "ERPNumber", false, true);

            JobDefinitionStep productFinishStep = AddJobDefinitionStep(integrationJobDefinition, 3, "inRiver Product Finalizer", "Product", "ProductNumber, ProductDescription, ProductGroup, ShortDescription, ProductType, ProductSupplier, VendorCode", "*_Product_*.xml");
            // Only the description goes to ContentManager here, although the step lists seven
            // columns. Vendor is found by a lookup on VendorCode.
            AddJobDefinitionStepFieldMap(productFinishStep, "Content", "ProductDescription", "ContentManager", true, false);
            AddJobDefinitionStepFieldMap(productFinishStep, "Field", "ProductType", "ModelNumber", true, false);
            AddJobDefinitionStepFieldMap(productFinishStep, "Field", "UniqueIdentifier", "ERPNumber", false, true);
            AddJobDefinitionStepFieldMap(productFinishStep, "Lookup", "VendorCode", "Vendor", true, false);

            JobDefinitionStep productModifyStep = AddJobDefinitionStep(integrationJobDefinition, 4, "inRiver Product Attributes", "Product", "ProductGroup", "*_Product_*.xml");
            AddJobDefinitionStepFieldMap(productModifyStep, "ChildCollection", "ProductGroup", "AttributeValues", true, false);
            AddJobDefinitionStepFieldMap(productModifyStep, "Field", "UniqueIdentifier", "ERPNumber", false, true);
        }

        /// <summary>
        /// Three steps read *_Item_*.xml, in this order: variant traits, then their values, then
        /// the item Product rows. Step 2 looks up its StyleTrait by the pair StyleClass,StyleTrait,
        /// and step 3 links items to trait values, so each step uses rows from the step before.
        /// </summary>
        protected virtual void CreateInRiveItemRefreshIntegrationJob(IntegrationConnection connection)
        {
            IRepository<JobDefinition> integrationJobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            string description = "Updates Variant Types and Variant Traits";

            JobDefinition integrationJobDefinition =
              AddJobDefinition(JobDefinitionStandardJobName.InRiverItemRefresh, connection, "InRiverLookupInformation", "InRiverStyleClass", "FieldMap", integrationJobDefinitionRepository, JobDefinitionType.Refresh, description);
            JobDefinitionStep traitImportStep = AddJobDefinitionStep(integrationJobDefinition, 1, "inRiver Variant Trait Refresh", "StyleTrait", "VariantSize, VariantColor", "*_Item_*.xml");
            AddJobDefinitionStepFieldMap(traitImportStep, "Lookup", "StyleClass", "StyleClass", false, true);
            AddJobDefinitionStepFieldMap(traitImportStep, "Field", "StyleTrait", "Name", false, true);
            AddJobDefinitionStepFieldMap(traitImportStep, "Field", "StyleTrait", "Description", true, false);

            JobDefinitionStep traitValueImportStep = AddJobDefinitionStep(integrationJobDefinition, 2, "inRiver Variant Trait Value Refresh", "StyleTraitValue", "VariantSize, VariantColor", "*_Item_*.xml");
            // The lookup source names two columns, StyleClass and StyleTrait, joined by a comma.
            // Step 1 maps each of these with flags false,true.
            AddJobDefinitionStepFieldMap(traitValueImportStep, "Lookup", "StyleClass,StyleTrait", "StyleTrait", false, true);
            AddJobDefinitionStepFieldMap(traitValueImportStep, "Field", "StyleTraitValue", "Description", true, false);
            AddJobDefinitionStepFieldMap(traitValueImportStep, "Field", "StyleTraitValue", "Value", false, true);

            // Only this step and the ChannelNode step in the Category Refresh job pass the two
            // trailing arguments: an empty string and a named value, here InRiverItem.
            JobDefinitionStep variantRefreshStep = AddJobDefinitionStep(integrationJobDefinition, 3, "inRiver Item Refresh", "Product", "ItemDescription, VariantSize, VariantColor", "*_Item_*.xml", string.Empty, "InRiverItem");
            AddJobDefinitionStepFieldMap(variantRefreshStep, "Content", "ItemDescription", "ContentManager", true, false);
            AddJobDefinitionStepFieldMap(variantRefreshStep, "Field", "ItemDescription", "ShortDescription", true, false);
            // Items find their parent through a lookup on ParentProductId into StyleParent.
            // ERPNumber, filled from UniqueIdentifier, is again the single false,true map in this
            // step.
            AddJobDefinitionStepFieldMap(variantRefreshStep, "Lookup", "ParentProductId", "StyleParent", true, false);
            AddJobDefinitionStepFieldMap(variantRefreshStep, "Field", "UniqueIdentifier", "UrlSegment", true, false);
            AddJobDefinitionStepFieldMap(variantRefreshStep, "Field", "UniqueIdentifier", "Name", true, false);
            AddJobDefinitionStepFieldMap(variantRefreshStep, "Field", "UniqueIdentifier", "ERPNumber", false, true);
            // Color and size each get their own map into the same StyleTraitValues collection. The
            // source strings are passed exactly as written, trailing commas included.
            AddJobDefinitionStepFieldMap(variantRefreshStep, "ChildCollection", "VariantColor,,", "StyleTraitValues", true, false);
            AddJobDefinitionStepFieldMap(variantRefreshStep, "ChildCollection", "VariantSize,,", "StyleTraitValues", true, false);

        }

        /// <summary>
        /// Reads *_ChannelNode_*.xml into Category records. CategoryName and ChannelNodeName, both
        /// flagged false,true, go to WebSiteCategoryName and Name. ChannelNodeName also fills
        /// UrlSegment and ShortDescription.
        /// </summary>
        protected virtual void CreateInRiverCategoryRefreshIntegrationJob(IntegrationConnection connection)
        {
            IRepository<JobDefinition> integrationJobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            string description = "inRiver Category Refresh";

            JobDefinition integrationJobDefinition =
              AddJobDefinition(JobDefinitionStandardJobName.InRiverCategoryRefresh, connection, "InRiverLookupInformation", "InRiverChannel", "FieldMap", integrationJobDefinitionRepository, JobDefinitionType.Refresh, description);
            JobDefinitionStep productCategoryRefreshStep = AddJobDefinitionStep(integrationJobDefinition, 1, "inRiver ChannelNode Refresh", "Category", "ChannelNodeName", "*_ChannelNode_*.xml", string.Empty, "InRiverChannelNodeToProduct");
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "Field", "CategoryName", "WebSiteCategoryName", false, true);
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "Field", "ChannelNodeName", "Name", false, true);
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "Field", "ChannelNodeName", "UrlSegment", true, false);
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "Field", "ChannelNodeName", "ShortDescription", true, false);
            // ProductEntityId fills the Products child collection. The step's trailing argument
            // InRiverChannelNodeToProduct is the second of the two such values in this file.
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "ChildCollection", "ProductEntityId", "Products", true, false);
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "Field", "UniqueIdentifier", "InRiverChannelNodeEntityId", true, false);
        }


        /// <summary>
        /// Writes ProductImage rows from files matching *_Resource_*.xml. Each row is tied to a
        /// Product found by a lookup on UniqueIdentifier and given SortOrder 1 and the name InRiver
        /// Primary Image. Its column list is the empty string, unlike every other step in this
        /// file.
        /// </summary>
        protected virtual void CreateInRiverResourceRefreshIntegrationJob(IntegrationConnection connection)
        {
            IRepository<JobDefinition> integrationJobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            string description = "inRiver Resource Refresh";

            JobDefinition integrationJobDefinition =
                AddJobDefinition(JobDefinitionStandardJobName.InRiverResourceRefresh, connection, "InRiverLookupInformation", "InRiverResource", "FieldMap", integrationJobDefinitionRepository, JobDefinitionType.Refresh, description);
            JobDefinitionStep productCategoryRefreshStep = AddJobDefinitionStep(integrationJobDefinition, 1, "inRiver Resource Refresh", "ProductImage", string.Empty, "*_Resource_*.xml");
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "Field", "LargeImagePath", "LargeImagePath", true, false);
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "Field", "MediumImagePath", "MediumImagePath", true, false);
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "Field", "SmallImagePath", "SmallImagePath", true, false);
            // The Product lookup is the only false,true map in this step; the three image paths
            // and both static values are flagged true,false.
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "Lookup", "UniqueIdentifier", "Product", false, true);
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "StaticValue", "1", "SortOrder", true, false);
            AddJobDefinitionStepFieldMap(productCategoryRefreshStep, "StaticValue", "InRiver Primary Image", "Name", true, false);
            // These three parameters are attached to the step, not the job. They set the image
            // folder /UserFiles/Images/inRiver/ and jpg for both medium and small images, each
            // typed with the string name of IntegrationParameterValueType.String.
            AddJobDefinitionStepParameter(productCategoryRefreshStep, "inRiverResourceLocation", "/UserFiles/Images/inRiver/", "inRiverResourceLocation", IntegrationParameterValueType.String.ToString());
            AddJobDefinitionStepParameter(productCategoryRefreshStep, "MediumImageExtension", "jpg", "Extension for preview images", IntegrationParameterValueType.String.ToString());
            AddJobDefinitionStepParameter(productCategoryRefreshStep, "SmallImageExtension", "jpg", "Extension for thumbnails", IntegrationParameterValueType.String.ToString());
        }

        /// <summary>
        /// Unlike the other jobs, this is an Execution job with FileUpload as its kind and None for
        /// the other two kinds. It adds no steps, only four job-level parameters.
        /// </summary>
        protected virtual void CreateInRiverFileTransferIntegrationJob(IntegrationConnection connection)
        {
            IRepository<JobDefinition> integrationJobDefinitionRepository = UnitOfWork.GetRepository<JobDefinition>();

            string description = "inRiver File Transfer";

            JobDefinition integrationJobDefinition =
                AddJobDefinition(JobDefinitionStandardJobName.InRiverFileTransfer, connection, "None", "FileUpload", "None", integrationJobDefinitionRepository, JobDefinitionType.Execution, description);
            // Job-level parameters put an empty string second, the value fourth, the type name
            // fifth and 1 last. SourceDirectory here is an absolute Windows path written as a
            // verbatim string.
            AddJobDefinitionParameter(integrationJobDefinition, "SourceDirectory", "", @"C:\temp\Publish\JalnotecXML\Resources", IntegrationParameterValueType.String.ToString(), 1);
            // The mask joins four folder patterns with |, one for each image folder: Original,
            // Preview, SmallThumbnail and Thumbnail.
            AddJobDefinitionParameter(integrationJobDefinition, "SourceMask", "", "Original/*|Preview/*|SmallThumbnail/*|Thumbnail/*", IntegrationParameterValueType.String.ToString(), 1);
            AddJobDefinitionParameter(integrationJobDefinition, "DestinationDirectory", "", "images/inriver", IntegrationParameterValueType.String.ToString(), 1);
            // The value is the text false, typed as Boolean through the string name of
            // IntegrationParameterValueType.Boolean.
            AddJobDefinitionParameter(integrationJobDefinition, "DeleteSourceFilesOnCopy", "", "false", IntegrationParameterValueType.Boolean.ToString(), 1);
        }
    }
}
