namespace Jalnotec.Admin
{
	using System.ComponentModel;

	using Jalnotec.Admin.AdminActions;
	using Jalnotec.Data.Entities;

	using Newtonsoft.Json;

	/// <summary>
	/// Describes one custom admin action. String members start empty rather than null. ViewType and
	/// PermissionType are always written to JSON, even at their enum default, because
	/// DefaultValueHandling is set to Include.
	/// </summary>
	public class AdminActionDefinition
	{
		/// <summary>
		/// Gets or sets the name. This name must directly match the C# method name for the custom action.
		/// </summary>
		[DefaultValue("")]
		public string Name { get; set; } = string.Empty;

		/// <summary>
		/// Gets or sets the label.
		/// </summary>
		[DefaultValue("")]
		public string Label { get; set; } = string.Empty;

		/// <summary>
		/// Gets or sets the tool tip.
		/// </summary>
		[DefaultValue("")]
		public string ToolTip { get; set; } = string.Empty;

		/// <summary>
		/// Gets or sets the show expression.
		/// </summary>
		[DefaultValue("")]
		public string ShowExpression { get; set; } = string.Empty;

		/// <summary>
		/// Gets or sets the view settings.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public AdminActionViewType ViewType { get; set; }

		/// <summary>
		/// Gets or sets the permission type.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public AdminActionPermissionType PermissionType { get; set; }
	}
}
