/*
 * Defines the integration connector settings group. Each connector has an on/off flag plus its
 * connection, company, version and order fields, and every property reads its value through
 * GetValue with a default. Most fields name their connector's flag in a SettingsFieldDependency
 * attribute. Writes go through the SetGlobalValue and SetValue overrides. Both call the base
 * first, then pass a value equal to "true" (ignoring case) on to
 * IIntegrationConnectorSettingsService. SetGlobalValue does this for SXeEnabled, Prophet21Enabled
 * and EnableProductRecommendations; SetValue does it only for EnableProductRecommendations.
 */
using System;

using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    /// <summary>
    /// Places every property below under the "Integration" primary group with sort order 1.
    /// Properties are virtual and expression-bodied, so a subclass can override any of them, and
    /// each read calls GetValue again because this class keeps no cached copy.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "Integration", Label = "Integration Connectors", SortOrder = 1)]
    public class IntegrationConnectorSettings : BaseSettingsGroup
    {
        #region inRiver 

        /// <summary>
        /// Global switch for the inRiver fields. InRiverChannelEntityId names this property in its
        /// dependency attribute, with "true" as the value. The default given to GetValue is false.
        /// Neither setter override checks this name, so writing it stops after the base write.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable inRiver Integration",
            Description = "If Yes, inRiver integration will be enabled.",
            IsGlobal = true
        )]
        public virtual bool InRiverEnabled => GetValue(false);

        /// <summary>
        /// Stored as a string even though the description calls it numeric. No RegexValidation is
        /// attached, unlike Prophet21StartingOrderNumber, so this class enforces no format.
        /// </summary>
        [SettingsField(
            DisplayName = "inRiver Channel Entity ID",
            Description = "A numeric value that ties the channel in inRiver to the website in BRARETIA.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(InRiverEnabled), "true", true)]
        public virtual string InRiverChannelEntityId => GetValue(string.Empty);

        #endregion

        #region SX.e v10

        /// <summary>
        /// Marked Obsolete, so code that reads it gets a warning pointing to SXeEnabled. No field
        /// here names it in a dependency and neither setter override checks its name. Writing it
        /// therefore runs only the base setter.
        /// </summary>
        [Obsolete("Use SXeEnabled instead.")]
        [SettingsField(
            DisplayName = "Enable SX.e10 Integration",
            Description = "If Yes, the Infor SX.e version 10 integration connector will be enabled and the job definitions will be created.",
            IsGlobal = true
        )]
        public virtual bool SXe10Enabled => GetValue(false);        

        /// <summary>
        /// Every SXe field below names this flag in its dependency attribute. SetGlobalValue checks
        /// for this name, so a global write of "true" also reaches the service through
        /// SetSXeEnabled. A write through SetValue does not.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable SX.e Integration",
            Description = "If Yes, the Infor SX.e version integration connector will be enabled and the job definitions will be created.",
            IsGlobal = true)]
        public virtual bool SXeEnabled => GetValue(false);

        /// <summary>
        /// The property and its enum share the name SXeVersion. Inside the initializer, C# resolves
        /// SXeVersion.Ten to the enum member rather than the property, so no recursive read
        /// happens. PossibleValuesForEnum names the same enum type.
        /// </summary>
        [SettingsField(
            DisplayName = "SX.e Version",
            Description = "Enter a specific version of SX.e which may be used for extension or to enable version-specific functionality.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(SXeVersion))]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(SXeEnabled), "true", true)]
        public virtual SXeVersion SXeVersion => GetValue(SXeVersion.Ten);
        
        /// <summary>
        /// Kept as a string with default "1", the same default as APlusCompany, Prophet21Company
        /// and CloudSuiteDistributionCompany. IfsCompany, FactsCompanyNumber,
        /// AcumaticaCompanyNumber and IfsAurenaCompany default to an empty string instead.
        /// </summary>
        [SettingsField(
            DisplayName = "SX.e Company",
            Description = "Enter the SX.e company number to use for integration jobs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(SXeEnabled), "true", true)]
        public virtual string SXeCompany => GetValue("1");

        /// <summary>
        /// Free text naming a target field. This class does no validation on it, so the user must
        /// follow the rule in the description that it be a string field.
        /// </summary>
        [SettingsField(
            DisplayName = "SX.e Web Order Number Field",
            Description = "Enter an OEEH field to post the BRARETIA Web order # to in order to reference the order back to BRARETIA. Only select a string field that would be valid to use for an external reference such as a user field.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(SXeEnabled), "true", true)]
        public virtual string SXeWebOrderNumberField => GetValue(string.Empty);

        /// <summary>
        /// Plain string with an empty default, read through GetValue like the other SXe fields.
        /// </summary>
        [SettingsField(
            DisplayName = "SX.e Refresh Warehouse",
            Description = "Enter the SX.e default warehouse to use for the product refresh.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(SXeEnabled), "true", true)]
        public virtual string SXeRefreshWarehouse => GetValue(string.Empty);

        /// <summary>
        /// Typed as int with default 0, as is CloudSuiteDistributionStartingOrderNumber. The
        /// Prophet 21 counterpart is a length-limited string, so values move between these fields
        /// with different types.
        /// </summary>
        [SettingsField(
            DisplayName = "SX.e Starting Order Number",
            Description = "Enter the starting SX.e order number for history refreshes. Use the oldest number that would have changes made to it. This is designed to improve refresh performance and is not required.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(SXeEnabled), "true", true)]
        public virtual int SXeStartingOrderNumber => GetValue(0);

        /// <summary>
        /// PossibleConnectionIdValues marks this as a connection-id field. The same marker sits on
        /// each of the seven other IntegrationConnectionId properties.
        /// </summary>
        [SettingsField(
            DisplayName = "SX.e Integration Connection",
            Description = "Select the default connection for SXe APIs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(SXeEnabled), "true", true)]
        [PossibleConnectionIdValues]
        public virtual string SXeIntegrationConnectionId => GetValue(string.Empty);

        /// <summary>
        /// Absolute URL kept as an unvalidated string. The description allows it to stay unset when
        /// the token call shares the API subdomain.
        /// </summary>
        [SettingsField(
            DisplayName = "SX.e Access Token URL",
            Description = "This is the absolute path of your token call. This does not need to be populated if your token call and other API calls exist on the same subdomain.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(SXeEnabled), "true", true)]
        public virtual string SXeAccessTokenUrl => GetValue(string.Empty);

        #endregion

        #region APlus

        /// <summary>
        /// Global switch for the APlus fields. No setter override checks this name, so unlike
        /// SXeEnabled and Prophet21Enabled, writing it never calls the settings service.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable APlus Integration",
            Description = "If Yes, the Infor APlus integration connector will be enabled and the job definitions will be created.",
            IsGlobal = true)]
        public virtual bool APlusEnabled => GetValue(false);

        /// <summary>
        /// Uses the same shared-name pattern as SXeVersion: APlusVersion.Ten binds to the enum
        /// member, and the default matches SXeVersion's Ten.
        /// </summary>
        [SettingsField(
            DisplayName = "APlus Version",
            Description = "Enter a specific version of APlus which may be used for extension or to enable version-specific functionality.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(APlusVersion))]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(APlusEnabled), "true", true)]
        public virtual APlusVersion APlusVersion => GetValue(APlusVersion.Ten);
      
        /// <summary>
        /// String company code with default "1", tied to APlusEnabled.
        /// </summary>
        [SettingsField(
            DisplayName = "APlus Company",
            Description = "Enter the APlus company number to use for integration jobs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(APlusEnabled), "true", true)]
        public virtual string APlusCompany => GetValue("1");

        /// <summary>
        /// Warehouse code for the product refresh, kept as a string with an empty default.
        /// </summary>
        [SettingsField(
            DisplayName = "APlus Refresh Warehouse",
            Description = "Enter the APlus default warehouse to use for the product refresh.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(APlusEnabled), "true", true)]
        public virtual string APlusRefreshWarehouse => GetValue(string.Empty);

        /// <summary>
        /// The only numeric setting with a non-zero default. A job that reads it without a stored
        /// value gets a window of 5 days.
        /// </summary>
        [SettingsField(
            DisplayName = "APlus History Lookback Days",
            Description = "Enter the number of days to use for APlus Invoice/Order History refresh integration jobs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(APlusEnabled), "true", true)]
        public virtual int APlusLookbackDays => GetValue(5);

        /// <summary>
        /// Connection id for the APlus APIs, tied to APlusEnabled and marked with
        /// PossibleConnectionIdValues.
        /// </summary>
        [SettingsField(
            DisplayName = "APlus Integration Connection",
            Description = "Select the default connection for APlus APIs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(APlusEnabled), "true", true)]
        [PossibleConnectionIdValues]
        public virtual string APlusIntegrationConnectionId => GetValue(string.Empty);

        /// <summary>
        /// The description treats a blank value as "do not post shipping and handling charges". The
        /// default here is empty.
        /// </summary>
        [SettingsField(
            DisplayName = "APlus Freight Charge Code",
            Description = "Enter the APlus Charge Code to be used to represent freight charges. Leave blank if you do not wish to post shipping & handling charges.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(APlusEnabled), "true", true)]
        public virtual string APlusFreightChargeCode => GetValue(string.Empty);

        #endregion

        #region Prophet 21

        /// <summary>
        /// Every Prophet 21 field names this flag in its dependency. SetGlobalValue checks for this
        /// name and calls SetProphet21Enabled, so a global write of "true" reaches the settings
        /// service.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable Prophet 21 Integration",
            Description = "If Yes, the Epicor Prophet 21 integration connector will be enabled and the job definitions will be created.",
            IsGlobal = true)]
        public virtual bool Prophet21Enabled => GetValue(false);

        /// <summary>
        /// Free-text version string with no enum list. Prophet21ApiVersion, by contrast, is limited
        /// to Prophet21Version members.
        /// </summary>
        [SettingsField(
            DisplayName = "Prophet 21 ERP Version",
            Description = "Enter a specific version of Prophet 21 which may be used for extension or to enable version-specific functionality.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(Prophet21Enabled), "true", true)]
        public virtual string Prophet21ErpVersion => GetValue(string.Empty);

        /// <summary>
        /// The default is Prophet21Version.TwentySeventeen. The property name differs from its enum
        /// type, so there is no shared-name resolution here.
        /// </summary>
        [SettingsField(
            DisplayName = "Prophet 21 API Version",
            Description = "Enter a specific version of Prophet 21 APIs which may be used for extension or to enable version-specific functionality.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(Prophet21Version))]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(Prophet21Enabled), "true", true)]
        public virtual Prophet21Version Prophet21ApiVersion => GetValue(Prophet21Version.TwentySeventeen);

        /// <summary>
        /// String company code with default "1".
        /// </summary>
        [SettingsField(
            DisplayName = "Prophet 21 Company",
            Description = "Enter the Prophet 21 company number to use for integration jobs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(Prophet21Enabled), "true", true)]
        public virtual string Prophet21Company => GetValue("1");

        /// <summary>
        /// Charge item code used for freight lines. It has an empty default and no validation in
        /// this class.
        /// </summary>
        [SettingsField(
            DisplayName = "Prophet 21 Freight Code",
            Description = "Enter the other charge item code that will be used to charge freight on the order lines.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(Prophet21Enabled), "true", true)]
        public virtual string Prophet21FreightCode => GetValue(string.Empty);

        /// <summary>
        /// Property and enum share the name, so the default binds to the enum member
        /// DoNotSubmitContact. The description adds outside requirements, such as a ContactId
        /// custom property, that this class does not check.
        /// </summary>
        [SettingsField(
            DisplayName = "Prophet 21 Order Submit Contact Treatment",
            Description = "Select the appropriate options. If Contact from Customer or User, you must have a custom property named 'ContactId' populated from refreshes. If you select 'Use API to lookup/submit', you must be running APIs that support direct entity updates (i.e. 2018+).",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(Prophet21OrderSubmitContactTreatment))]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(Prophet21Enabled), "true", true)]
        public virtual Prophet21OrderSubmitContactTreatment Prophet21OrderSubmitContactTreatment => GetValue(Prophet21OrderSubmitContactTreatment.DoNotSubmitContact);

        /// <summary>
        /// The pattern "^.{0,8}$" accepts 0 to 8 characters of any kind except a newline. The empty
        /// default and "12345678" pass, while "123456789" (nine characters) does not.
        /// </summary>
        [SettingsField(
            DisplayName = "Prophet 21 Starting Order Number",
            Description = "Enter the oldest order number to use for order history refreshes. This is an optional setting to help with performance.",
            RegexValidation = "^.{0,8}$",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(Prophet21Enabled), "true", true)]
        public virtual string Prophet21StartingOrderNumber => GetValue(string.Empty);

        /// <summary>
        /// Connection id for the Prophet 21 APIs, tied to Prophet21Enabled.
        /// </summary>
        [SettingsField(
            DisplayName = "Prophet 21 Integration Connection",
            Description = "Select the default connection for Prophet 21 APIs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(Prophet21Enabled), "true", true)]
        [PossibleConnectionIdValues]
        public virtual string Prophet21IntegrationConnectionId => GetValue(string.Empty);

        /// <summary>
        /// The only flag here whose default is true. It is tied to Prophet21Enabled but read
        /// independently, so its stored value stays in place while the connector is off.
        /// </summary>
        [SettingsField(
            DisplayName = "Prophet 21 Send AuthCode In Order Submit",
            Description = "If this setting is set to yes, we will send in the payment gateway's authorization code into the AuthCode field in Order Submit. If disabled, we will send in a null in this field.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(Prophet21Enabled), "true", true)]
        public virtual bool Prophet21SendAuthCodeInOrderSubmit => GetValue(true);

        #endregion

        #region IFS Foundation1

        /// <summary>
        /// Global switch for the IFS fields, separate from IfsAurenaEnabled. The two sets of fields
        /// sit side by side and do not reference each other.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable IFS Integration",
            Description = "If Yes, the IFS integration connector will be enabled and the job definitions will be created.",
            IsGlobal = true)]
        public virtual bool IfsEnabled => GetValue(false);

        /// <summary>
        /// Shared-name pattern again: IfsVersion.Nine binds to the enum member.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Version",
            Description = "Select the version of IFS which may be used for extension or to enable version-specific functionality.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(IfsVersion))]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsEnabled), "true", true)]
        public virtual IfsVersion IfsVersion => GetValue(IfsVersion.Nine);

        /// <summary>
        /// Empty default, unlike the "1" used by some other connectors' company fields.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Company",
            Description = "Enter the IFS company number to use for integration jobs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsEnabled), "true", true)]
        public virtual string IfsCompany => GetValue(string.Empty);

        /// <summary>
        /// Default site or contract code, kept as a string with an empty default.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Default Site",
            Description = "Enter the default site/contract that may be needed in API calls and the global/default value may be used in refreshes.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsEnabled), "true", true)]
        public virtual string IfsDefaultSite => GetValue(string.Empty);

        /// <summary>
        /// The attribute order is reversed compared with the SXe block, with
        /// PossibleConnectionIdValues before the dependency. Attribute order does not change what
        /// either attribute declares.
        /// </summary>
        [SettingsField(DisplayName = "IFS API Connection",
            Description = "Select the default connection for IFS APIs.",
            IsGlobal = false)]
        [PossibleConnectionIdValues]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsEnabled), "true", true)]
        public virtual string IfsIntegrationConnectionId => GetValue(string.Empty);

        /// <summary>
        /// Default "FREIGHT". IfsAurenaFreightChargeType uses the same default, so an unset value
        /// in either block gives the same code.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Freight Charge Type",
            Description = "Enter the charge type that will be used to charge freight on the order lines.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsEnabled), "true", true)]
        public virtual string IfsChargeTypeFreight => GetValue("FREIGHT");

        /// <summary>
        /// Default "PROMOTION", matching IfsAurenaPromotionChargeType.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Promotion Charge Type",
            Description = "Enter the charge type that will be used to capture promotional discounts on the order lines.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsEnabled), "true", true)]
        public virtual string IfsChargeTypePromotion => GetValue("PROMOTION");

        /// <summary>
        /// Delivery terms code for warehouse pickup, with an empty default.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Pickup Delivery Terms",
            Description = "Enter the delivery terms code used when an order is being picked up at a warehouse.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsEnabled), "true", true)]
        public virtual string IfsPickupDeliveryTerms => GetValue(string.Empty);

        /// <summary>
        /// The description calls this required for order submission. The default is empty, and
        /// nothing in this class enforces a value.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Default Delivery Terms",
            Description = "Enter the default delivery terms code to be used if one is not defined on the customer. This is required for order submission.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsEnabled), "true", true)]
        public virtual string IfsDefaultDeliveryTerms => GetValue(string.Empty);

        #endregion

        #region JalteNo

        /// <summary>
        /// Global switch for the PIM fields. Both dependent fields below are also marked IsGlobal =
        /// true, unlike most other connectors' dependents.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable Jalnotec PIM",
            Description = "If Yes, the PIM integration features will be enabled and the job definitions will be created.",
            IsGlobal = true)]
        public virtual bool JalteNoEnabled => GetValue(false);

        /// <summary>
        /// One of two connection-id properties marked IsGlobal = true. The other is
        /// FactsIntegrationConnectionId; all other connection ids are per-site (IsGlobal = false).
        /// </summary>
        [SettingsField(
            DisplayName = "Jalnotec PIM API Connection",
            Description = "Select the integration connection to PIM that will be used. Obtain the API key from Jalnotec.",
            IsGlobal = true)]
        [PossibleConnectionIdValues]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(JalteNoEnabled), "true", true)]
        public virtual string JalteNoIntegrationConnectionId => GetValue(string.Empty);

        /// <summary>
        /// Boolean with a false default, global like its parent flag.
        /// </summary>
        [SettingsField(
            DisplayName = "Jalnotec PIM Group Attributes",
            Description = "Turn this setting ON if you want to group attributes based on their display name instead of their attribute name. This can be used to consolidate faceting.",
            IsGlobal = true)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(JalteNoEnabled), "true", true)]
        public virtual bool JalteNoGroupAttributes => GetValue(false);

        #endregion

        #region Acumatica

        /// <summary>
        /// Global switch for the Acumatica fields. No setter override checks this name.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable Acumatica Integration",
            Description = "If Yes, the Acumatica integration connector will be enabled and the job definitions will be created.",
            IsGlobal = true)]
        public virtual bool AcumaticaEnabled => GetValue(false);

        /// <summary>
        /// Default AcumaticaVersion.Eighteen. The property name differs from the enum type.
        /// </summary>
        [SettingsField(
            DisplayName = "Acumatica API Version",
            Description = "Select the version of the Acumatica API to be used.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(AcumaticaVersion))]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(AcumaticaEnabled), "true", true)]
        public virtual AcumaticaVersion AcumaticaApiVersion => GetValue(AcumaticaVersion.Eighteen);

        /// <summary>
        /// Connection id for Acumatica, tied to AcumaticaEnabled.
        /// </summary>
        [SettingsField(
            DisplayName = "Acumatica API Connection",
            Description = "This is the connection that will be used for your Acumatica instance.",
            IsGlobal = false)]
        [PossibleConnectionIdValues]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(AcumaticaEnabled), "true", true)]
        public virtual string AcumaticaIntegrationConnectionId => GetValue(string.Empty);

        /// <summary>
        /// Company number kept as a string with an empty default.
        /// </summary>
        [SettingsField(
            DisplayName = "Acumatica Company Number",
            Description = "Enter the Company Number used for this instance of Acumatica.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(AcumaticaEnabled), "true", true)]
        public virtual string AcumaticaCompanyNumber => GetValue(string.Empty);

        /// <summary>
        /// The description marks this optional. It has an empty default like the company number.
        /// </summary>
        [SettingsField(
            DisplayName = "Acumatica Branch Number",
            Description = "Enter the Branch Number used for this instance of Acumatica. This setting is optional.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(AcumaticaEnabled), "true", true)]
        public virtual string AcumaticaBranchNumber => GetValue(string.Empty);

        /// <summary>
        /// Boolean with a false default, tied to AcumaticaEnabled.
        /// </summary>
        [SettingsField(
            DisplayName = "Acumatica Disable Automatic Updates",
            Description = "If enabled, order submit will send the \"DisableAutomaticDiscountUpdate\" flag as true.  Please enable this if you would like Acumatica to not recalculate discounts coming from the web.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(AcumaticaEnabled), "true", true)]
        public virtual bool AcumaticaDisableAutomaticUpdates => GetValue(false);

        #endregion

        #region ADS Feeds

        /// <summary>
        /// A standalone flag: no property in this class names it in a dependency, so it controls no
        /// other field here.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable AD Feed Integration",
            Description = "If Yes, the AD Feed integration connector will be enabled and the job definitions will be created.",
            IsGlobal = true)]
        public virtual bool AffiliatedDistributorsEnabled => GetValue(false);

        /// <summary>
        /// A standalone flag like AffiliatedDistributorsEnabled, with a false default.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable DDS Feed Integration",
            Description = "If Yes, the DDS Feed integration connector will be enabled and the job definitions will be created.",
            IsGlobal = true)]
        public virtual bool DistributorDataSolutionsEnabled => GetValue(false);

        #endregion

        #region FACTS

        /// <summary>
        /// Global switch for the FACTS fields.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable FACTS Integration",
            Description = "If Yes, the FACTS integration connector will be enabled and the job definitions will be created.",
            IsGlobal = true)]
        public virtual bool FactsEnabled => GetValue(false);

        /// <summary>
        /// Shared-name pattern: FactsVersion.Nine binds to the enum member.
        /// </summary>
        [SettingsField(
            DisplayName = "FACTS Version",
            Description = "Select the version of FACTS that may be used for extension or to enable version-specific functionality.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(FactsVersion))]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(FactsEnabled), "true", true)]
        public virtual FactsVersion FactsVersion => GetValue(FactsVersion.Nine);

        /// <summary>
        /// Company number as a string with an empty default.
        /// </summary>
        [SettingsField(
            DisplayName = "FACTS Company",
            Description = "Enter the FACTS company number to use for integration jobs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(FactsEnabled), "true", true)]
        public virtual string FactsCompanyNumber => GetValue(string.Empty);

        /// <summary>
        /// Marked IsGlobal = true, while its sibling FACTS fields are per-site.
        /// </summary>
        [SettingsField(
            DisplayName = "FACTS API Connection",
            Description = "Select the connection for FACTS APIs.",
            IsGlobal = true)]
        [PossibleConnectionIdValues]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(FactsEnabled), "true", true)]
        public virtual string FactsIntegrationConnectionId => GetValue(string.Empty);

        #endregion

        #region IFS Aurena

        /// <summary>
        /// Global switch for the IFS Aurena fields, independent of IfsEnabled.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable IFS Aurena Integration",
            Description = "If Yes, the IFS Aurena integration connector will be enabled and the job definitions will be created.  This version of the IFS Connector will use the Aurena (REST) APIs and can be used without a local WIS.",
            IsGlobal = true)]
        public virtual bool IfsAurenaEnabled => GetValue(false);

        /// <summary>
        /// Default IfsAurenaVersion.Ten through the shared-name pattern.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Aurena Version",
            Description = "Select the version of IFS Aurena, which may be used for extension or to enable version-specific functionality.",
            IsGlobal = false)]
        [PossibleValuesForEnum(typeof(IfsAurenaVersion))]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual IfsAurenaVersion IfsAurenaVersion => GetValue(IfsAurenaVersion.Ten);

        /// <summary>
        /// Company code as a string with an empty default.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Aurena Company",
            Description = "Enter the IFS Aurena company number to use for integration jobs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual string IfsAurenaCompany => GetValue(string.Empty);

        /// <summary>
        /// Default site code; same meaning as IfsDefaultSite but stored under its own name.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Aurena Default Site",
            Description = "Enter the default site/contract that may be needed in API calls and the global/default value may be used in refreshes.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual string IfsAurenaDefaultSite => GetValue(string.Empty);

        /// <summary>
        /// Connection id for the IFS Aurena APIs.
        /// </summary>
        [SettingsField(DisplayName = "IFS Aurena API Connection",
            Description = "Select the default connection for IFS Aurena APIs.",
            IsGlobal = false)]
        [PossibleConnectionIdValues]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual string IfsAurenaIntegrationConnectionId => GetValue(string.Empty);

        /// <summary>
        /// Non-empty string default "NotDecided", passed to GetValue as written.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Aurena Supply Code",
            Description = "Enter the Supply Code to be used for line items when creating an order with IFS Aurena.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual string IfsAurenaSupplyCode => GetValue("NotDecided");

        /// <summary>
        /// Order coordinator code with an empty default.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Aurena Order Coordinator",
            Description = "Enter the Order Coordinator to be used for the when creating an order with IFS Aurena.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual string IfsAurenaOrderCoordinator => GetValue(string.Empty);

        /// <summary>
        /// Non-empty string default "NO", passed to GetValue as written.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Aurena Order Type",
            Description = "Enter the Order Type to be used for the when creating an order with IFS Aurena.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual string IfsAurenaOrderType => GetValue("NO");

        /// <summary>
        /// Default "FREIGHT", the same as the IFS block's freight charge type.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Aurena Freight Charge Type",
            Description = "Enter the Freight Charge Type to be used for the when creating an order with IFS Aurena.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual string IfsAurenaFreightChargeType => GetValue("FREIGHT");

        /// <summary>
        /// Default "PROMOTION", the same as the IFS block's promotion charge type.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Aurena Promotion Charge Type",
            Description = "Enter the Promotion Charge Type to be used for the when creating an order with IFS Aurena.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual string IfsAurenaPromotionChargeType => GetValue("PROMOTION");

        /// <summary>
        /// Delivery terms code for warehouse pickup, with an empty default.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Aurena Pickup Delivery Terms",
            Description = "Enter the Delivery Terms Code to be used for the when creating an order with IFS Aurena for warehouse pickup.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual string IfsAurenaPickupDeliveryTerms => GetValue(string.Empty);

        /// <summary>
        /// Fallback delivery terms used when the customer has none, with an empty default.
        /// </summary>
        [SettingsField(
            DisplayName = "IFS Aurena Default Delivery Terms",
            Description = "Enter the Delivery Terms Code to be used for the when creating an order with IFS Aurena when no Delivery Terms are defined on the customer.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(IfsAurenaEnabled), "true", true)]
        public virtual string IfsAurenaDefaultDeliveryTerms => GetValue(string.Empty);

        #endregion

        #region CSD

        /// <summary>
        /// Global switch for the CloudSuite Distribution fields. Its dependents mirror the SXe
        /// block field for field, but none of them reads the SXe values.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable CloudSuite Distribution Integration",
            Description = "If Yes, the Infor CloudSuite Distribution integration connector will be enabled and the job definitions will be created.",
            IsGlobal = true)]
        public virtual bool CloudSuiteDistributionEnabled => GetValue(false);

        /// <summary>
        /// String company code with default "1", the same as SXeCompany.
        /// </summary>
        [SettingsField(
            DisplayName = "CSD Company",
            Description = "Enter the CloudSuite Distribution company number to use for integration jobs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(CloudSuiteDistributionEnabled), "true", true)]
        public virtual string CloudSuiteDistributionCompany => GetValue("1");

        /// <summary>
        /// Free-text field name, mirroring SXeWebOrderNumberField.
        /// </summary>
        [SettingsField(
            DisplayName = "CSD Web Order Number Field",
            Description = "Enter an OEEH field to post the BRARETIA Web order # to in order to reference the order back to BRARETIA. Only select a string field that would be valid to use for an external reference such as a user field.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(CloudSuiteDistributionEnabled), "true", true)]
        public virtual string CloudSuiteDistributionWebOrderNumberField => GetValue(string.Empty);

        /// <summary>
        /// Warehouse code for the product refresh, with an empty default.
        /// </summary>
        [SettingsField(
            DisplayName = "CSD Refresh Warehouse",
            Description = "Enter the CloudSuite Distribution default warehouse to use for the product refresh.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(CloudSuiteDistributionEnabled), "true", true)]
        public virtual string CloudSuiteDistributionRefreshWarehouse => GetValue(string.Empty);

        /// <summary>
        /// Typed as int with default 0, like SXeStartingOrderNumber.
        /// </summary>
        [SettingsField(
            DisplayName = "CSD Starting Order Number",
            Description = "Enter the starting CloudSuite Distribution order number for history refreshes. Use the oldest number that would have changes made to it. This is designed to improve refresh performance and is not required.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(CloudSuiteDistributionEnabled), "true", true)]
        public virtual int CloudSuiteDistributionStartingOrderNumber => GetValue(0);

        /// <summary>
        /// Connection id for the CloudSuite Distribution APIs, tied to
        /// CloudSuiteDistributionEnabled.
        /// </summary>
        [SettingsField(
            DisplayName = "CSD Integration Connection",
            Description = "Select the default connection for CloudSuite Distribution APIs.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(IntegrationConnectorSettings), nameof(CloudSuiteDistributionEnabled), "true", true)]
        [PossibleConnectionIdValues]
        public virtual string CloudSuiteDistributionIntegrationConnectionId => GetValue(string.Empty);

        #endregion

        #region Product Recommendations

        /// <summary>
        /// Has no Description, no dependency and IsGlobal = false. It is still the only name
        /// checked by both SetGlobalValue and SetValue, so either write path can reach the service.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable Product Recommendations",
            IsGlobal = false)]
        public virtual bool EnableProductRecommendations => GetValue(false);

        #endregion

        /// <summary>
        /// Writing a global value always runs the base setter, then checks the name. With the
        /// default name "", no branch matches and only the base write happens. The names are
        /// compared with ordinal, case-sensitive ==, so "sxeenabled" would not match.
        /// </summary>
        public override void SetGlobalValue(string value, string name = "")
        {
            // Runs before any service call, so the base write happens even when the service step
            // is skipped or throws.
            base.SetGlobalValue(value, name);

            // The checks form one else-if chain, so each call runs at most one helper. nameof
            // keeps each check in step if a property is renamed.
            if (name == nameof(SXeEnabled))
            {
                SetSXeEnabled(value);
            }
            else if (name == nameof(Prophet21Enabled))
            {
                SetProphet21Enabled(value);
            } 
            else if (name == nameof(EnableProductRecommendations))
            {
                SetEnableProductRecommendations(value);
            }
        }

        /// <summary>
        /// value must be non-null, because Equals is called on it directly. "true", "TRUE" and
        /// "True" continue past the check; "false", "1", "yes" and " true" (with a leading space)
        /// return without doing anything.
        /// </summary>
        protected void SetSXeEnabled(string value)
        {
            if (!value.Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // The service is looked up from DependencyLocator.Current on every call instead of
            // being held in a field. Its SetSXeEnabled takes no argument, since the only case that
            // reaches it is a true value.
            DependencyLocator.Current.GetInstance<IIntegrationConnectorSettingsService>().SetSXeEnabled();
        }

        /// <summary>
        /// Same guard as SetSXeEnabled: a non-null value is required, and only a case-insensitive
        /// match of "true" goes on to the service.
        /// </summary>
        protected void SetProphet21Enabled(string value)
        {
            if (!value.Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Resolves the service afresh and calls its parameterless SetProphet21Enabled.
            DependencyLocator.Current.GetInstance<IIntegrationConnectorSettingsService>().SetProphet21Enabled();
        }

        /// <summary>
        /// For per-site writes, only EnableProductRecommendations triggers the service. Writing
        /// SXeEnabled or Prophet21Enabled through this path stops after the base write.
        /// </summary>
        public override void SetValue(string value, string name = "")
        {
            // Runs first on every call, whatever the name, exactly as in SetGlobalValue.
            base.SetValue(value, name);

            if (name == nameof(EnableProductRecommendations))
            {
                SetEnableProductRecommendations(value);
            }
        }

        /// <summary>
        /// Same case-insensitive guard. Setting the value to false makes no service call, so
        /// nothing here reverses an earlier enable.
        /// </summary>
        protected void SetEnableProductRecommendations(string value)
        {
            if (!value.Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Resolved per call from DependencyLocator.Current, like the other two helpers. It is
            // reached from both SetGlobalValue and SetValue.
            DependencyLocator.Current.GetInstance<IIntegrationConnectorSettingsService>().SetProductRecommendationsEnabled();
        }
    }
}
