/*
 * Declares the Catalog "Pricing" settings. They cover whether discounted prices show the saved
 * amount and percent, which pricing service the website uses, and a rounding switch tied to that
 * service choice. The service choices are built by PossibleIntegrationConnectorValues from
 * IPricingService implementations, filtered by integration connector and with Rfq excluded.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.SystemSetting.Groups.Integration;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;
using System.Collections.Generic;

namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    [SettingsGroup(PrimaryGroupName = "Catalog", Label = "Pricing", Description = "", SortOrder = 3)]
    public class PricingSettings : BaseSettingsGroup
    {
        /// <summary>
        /// SortOrder is -1, one below the 0 of ShowSavingsPercent.
        /// </summary>
        [SettingsField(DisplayName = "Show Savings Amount", Description = "If Yes, pricing for discounted products will include the amount saved in the selected currency.", IsGlobal = false, SortOrder = -1)]
        public virtual bool ShowSavingsAmount { get { return this.GetValue(true, "ShowSavingsAmount"); } }

        [SettingsField(DisplayName = "Show Savings Percent", Description = "If Yes, pricing for discounted products will include the percentage off the base price.", IsGlobal = false, SortOrder = 0)]
        public virtual bool ShowSavingsPercent { get { return this.GetValue(true, "ShowSavingsPercent"); } }

        /// <summary>
        /// Editing is restricted to BRARETIA_System or BRARETIA_Implementer, and
        /// SpireWebsiteSpecific limits the shown values to RealTime. The stored value is a service
        /// name string, and Generic is handed to GetValue.
        /// </summary>
        [SettingsField(DisplayName = "Pricing Service", Description = "The pricing service to use for this Website. If List Price, only pricing values on the product table are used. If Generic, the pricing service with C# code for price matrix calculations is used. If RealTime, a real time call to an external service will be used.", IsGlobal = false, SortOrder = 1)]
        [PossibleIntegrationConnectorValues(typeof(IPricingService), new[] { "Rfq" })]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [SpireWebsiteSpecific(SpireWebsiteSpecificAttribute.ActionType.ShowOnlyProvidedValues, new[] { "RealTime" })]
        public virtual string Service { get { return this.GetValue("Generic", "Service"); } }

        /// <summary>
        /// The dependency names Service in this class with the value Sx and the flag true, which
        /// links this switch to that one pricing service choice.
        /// </summary>
        [SettingsField(DisplayName = "Use Updated Rounding Logic", Description = "Enable updated rounding logic added in version 5.0.15.  This setting exists for backwards compatibility reasons.  New implementations should enable this setting.", IsGlobal = false, SortOrder = 2)]
        [SettingsFieldDependency(typeof(PricingSettings), "Service", "Sx", true)]
        public virtual bool UseUpdatedRoundingLogic { get { return this.GetValue(false, "UseUpdatedRoundingLogic"); } }
    }
}
