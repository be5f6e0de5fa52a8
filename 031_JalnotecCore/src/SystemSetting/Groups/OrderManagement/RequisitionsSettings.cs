/*
 * Defines two order management groups. Requisitions has a single on/off switch. RFQ has an on/off
 * switch plus quote price visibility, quote expiry and order retention fields. Every RFQ field
 * after Enabled depends on RfqSettings.Enabled evaluating to "true". Both classes have a property
 * named Enabled, so the typeof(RfqSettings) in each dependency is what ties it to the RFQ switch
 * and not the requisitions one. Both switches pass false.
 */
namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
	[SettingsGroup(PrimaryGroupName = OrderManagementSettingsGroup.Name,
		Label = "Requisitions",
		Description = "",
		SortOrder = 13)]
	public class RequisitionsSettings : BaseSettingsGroup
	{
		[SettingsField(
			DisplayName = "Allow Requisitions",
			Description = "If Yes, the requisitions feature will be enabled.",
			IsGlobal = false)]
		public virtual bool Enabled
		{
			// The explicit bool type argument gives the same call that the literal false would
			// infer.
			get { return GetValue<bool>(false); }
		}
	}

	[SettingsGroup(PrimaryGroupName = OrderManagementSettingsGroup.Name,
		Label = "RFQ",
		Description = "",
		SortOrder = 14)]
	public class RfqSettings : BaseSettingsGroup
	{
		[SettingsField(
			DisplayName = "Request for Quote",
			Description = "If On, the RFQ feature will be enabled and buyers will be able to submit quotes.",
			IsGlobal = false)]
		[ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
		public virtual bool Enabled
		{
			get { return GetValue<bool>(false); }
		}

		[SettingsField(
			DisplayName = "Allow Job Quotes",
			Description = "If Yes, buyers will be able to flag quotes as job quotes before submitting them to a sales rep.",
			IsGlobal = false)]
		[SettingsFieldDependency(dependencyInterfaceType: typeof(RfqSettings), dependencyFieldName: "Enabled", evaluateToValue: "true", display: true)]
		public virtual bool JobQuoteEnabled
		{
			get { return GetValue<bool>(false); }
		}

		/// <summary>
		/// The three display fields (customer price, list price, unit cost) each control one figure
		/// sales reps see in the quote calculator. All three pass false.
		/// </summary>
		[SettingsField(
			DisplayName = "Display Customer Price",
			Description = "If Yes, sales reps are able to see the product customer price within the quote calculator.",
			IsGlobal = false)]
		[SettingsFieldDependency(dependencyInterfaceType: typeof(RfqSettings), dependencyFieldName: "Enabled", evaluateToValue: "true", display: true)]
		public virtual bool DisplayCustomerPrice
		{
			get { return GetValue<bool>(false); }
		}

		[SettingsField(
			DisplayName = "Display List Price",
			Description = "If Yes, sales reps are able to see the product list price within the quote calculator.",
			IsGlobal = false)]
		[SettingsFieldDependency(dependencyInterfaceType: typeof(RfqSettings), dependencyFieldName: "Enabled", evaluateToValue: "true", display: true)]
		public virtual bool DisplayListPrice
		{
			get { return GetValue<bool>(false); }
		}

		[SettingsField(
			DisplayName = "Display Unit Cost",
			Description = "If Yes, Unit Cost and Margin will display for sales reps and the above margin calculation can be applied using the quote calculator.",
			IsGlobal = false)]
		[SettingsFieldDependency(dependencyInterfaceType: typeof(RfqSettings), dependencyFieldName: "Enabled", evaluateToValue: "true", display: true)]
		public virtual bool DisplayUnitCost
		{
			get { return GetValue<bool>(false); }
		}

		/// <summary>
		/// Following the description, the literal 30 gives a buyer 30 days to accept a proposal
		/// before it expires. No MinValue is set, so zero or negative days are not blocked here.
		/// </summary>
		[SettingsField(
			DisplayName = "Days to Quote Expiration",
			Description = "The number of days that a buyer has to accept a quote proposal before it expires.",
			IsGlobal = false)]
		[SettingsFieldDependency(dependencyInterfaceType: typeof(RfqSettings), dependencyFieldName: "Enabled", evaluateToValue: "true", display: true)]
		public virtual int QuoteExpireDays
		{
			get { return GetValue(30); }
		}

		/// <summary>
		/// This is the only RFQ field that sets IsGlobal true and a MinValue. MinValue 1 keeps at
		/// least one day, and 90 is the value passed. It still depends on the RFQ switch like the
		/// others.
		/// </summary>
		[SettingsField(
			DisplayName = "Order Retention Days",
			Description = "Enter the number of days to retain order data in the system.",
			IsGlobal = true,
			MinValue = 1)]
		[SettingsFieldDependency(dependencyInterfaceType: typeof(RfqSettings), dependencyFieldName: "Enabled", evaluateToValue: "true", display: true)]
		public virtual int OrderRetentionDays
		{
			get { return GetValue(90); }
		}
	}
}
