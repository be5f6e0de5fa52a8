/*
 * Declares the UPS group of shipping settings, with two yes/no flags that are read by key through
 * the base group's GetValue.
 */
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;

namespace Jalnotec.RatingService.Ups
{
	[SettingsGroup(PrimaryGroupName = "Shipping", Label = "UPS", Description = "", SortOrder = 2)]
	public class UpsSettings : BaseSettingsGroup
	{
		/// <summary>
		/// Both flags default to false when nothing is stored, and each key repeats its property's
		/// name.
		/// </summary>
		[SettingsField(DisplayName = "Use Residential Shipping Address", Description = "If Yes, sets the residential flag when rating UPS shipments. Note: This is a global setting for all calls to UPS and is currently not customer or address specific.", IsGlobal = false)]
		public virtual bool UseResidentialShipping => GetValue(false, "UseResidentialShipping");

		[SettingsField(DisplayName = "Log Rating Service Call", Description = "If Yes, UPS rating service calls will be saved to the dataset folder.")]
		[SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
		public virtual bool LogRatingServiceCall => GetValue(false, "LogRatingServiceCall");
	}
}
