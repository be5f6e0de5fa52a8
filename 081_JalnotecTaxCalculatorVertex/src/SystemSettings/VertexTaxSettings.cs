/*
 * Holds the Vertex tax calculator settings under the OrderManagement group. Each value is read
 * through GetValue with a default that applies when nothing is stored. The group is tied to the
 * Calculator field of TaxesSettings having the value Vertex.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.TaxCalculator.Vertex.Factories;

namespace Jalnotec.TaxCalculator.Vertex.SystemSettings
{
	[SettingsGroup(Label = "Vertex Tax Calculator", PrimaryGroupName = "OrderManagement", SortOrder = 21)]
	[SettingsFieldDependency(typeof(TaxesSettings), "Calculator", "Vertex", true)]
	public class VertexTaxSettings : BaseSettingsGroup
	{
		[SettingsField(DisplayName = "Trusted ID", Description = "The Trusted ID used for your Vertex account.")]
		public virtual string TrustedId => GetValue<string>(string.Empty);

		[SettingsField(DisplayName = "Company Code", Description = "The Company Code Identifies the selling company – maps to a value entered in Vertex console.", IsGlobal = false)]
		public virtual string CompanyCode => GetValue<string>(string.Empty);

		[SettingsField(DisplayName = "Log Transactions", Description = "If enabled, transaction logs will be saved to the application log to assist with troubleshooting. To prevent large numbers of application logs this should only be used for debugging purposes.", IsGlobal = false)]
		public virtual bool LogTransactions => GetValue<bool>(false);

		[SettingsField(DisplayName = "Version", Description = "The Vertex API version to use.", IsGlobal = false, ControlType = SystemSettingControlType.Dropdown)]
		[PossibleValuesForEnum(typeof(VertexTaxClientVersion))]
		public virtual VertexTaxClientVersion ClientVersion => GetValue(VertexTaxClientVersion.V70);
	}
}
