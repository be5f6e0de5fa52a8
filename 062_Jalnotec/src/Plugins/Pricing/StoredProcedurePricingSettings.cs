#pragma warning disable 612
namespace Jalnotec.Plugins.Pricing
{
    using System;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "Catalog", Label = "Pricing", Description = "", SortOrder = 3)]
    [Obsolete]
    public class StoredProcedurePricingSettings : BaseSettingsGroup
    {        
        /// <summary>
        /// Read under the "PriceCalculator_Generic" key and limited to the two listed roles. It is
        /// tied to PricingSettings.Service having the value "StoredProcedure".
        /// </summary>
        [SettingsField(DisplayName = "ERP Pricing Stored Procedure", Description = "The name of the stored procedure to run to calculate pricing.", SortOrder = 2)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] {"BRARETIA_System", "BRARETIA_Implementer"})]
        [SettingsFieldDependency(typeof(Jalnotec.Core.SystemSetting.Groups.Catalog.PricingSettings), "Service", "StoredProcedure", true)]
        public virtual string ErpPricingStoredProcedure => this.GetValue<string>("PriceCalculator_Generic", "ErpPricingStoredProcedure");
    }
}

#pragma warning restore 612
