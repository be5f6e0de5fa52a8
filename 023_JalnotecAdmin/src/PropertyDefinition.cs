namespace Jalnotec.Admin
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.Linq;

	using Jalnotec.Core.ApplicationDictionary;

	using Newtonsoft.Json;

	public class PropertyDefinition
	{
		/// <summary>
		/// Audit field names checked by IsRestricted.
		/// </summary>
		public static string[] RestrictedProperties =
		{
			"createdBy",
			"createdOn",
			"modifiedBy",
			"modifiedOn",
		};

		/// <summary>
		/// Set to null if no validator, otherwise one will be automatically instantiated
		/// </summary>
		public IDataTypeValidator DataTypeValidator { get; set; }

		/// <summary>
		/// Set to null if no control, otherwise one will be automatically instantiated
		/// </summary>
		public IControlType ControlType { get; set; }

		/// <summary>
		/// The name of the property
		/// </summary>
		[Key]
		[DefaultValue("")]
		public string Name { get; set; } = string.Empty;

		/// <summary>
		/// An optional (for complex/child types) reference to the name of the parent entity (for navigation)
		/// </summary>
		[DefaultValue("")]
		public string ParentProperty { get; set; } = string.Empty;

		/// <summary>
		/// A display name e.g. "First Name"
		/// </summary>
		[DefaultValue("")]
		public string Label { get; set; } = string.Empty;

		/// <summary>
		/// A CLR data type e.g. "System.String"
		/// </summary>
		[DefaultValue("")]
		public string PropertyType { get; set; } = string.Empty;

		/// <summary>
		/// CanView and CanEdit are always written to JSON, even when false.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public bool CanView { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public bool CanEdit { get; set; }

		/// <summary>
		/// Unlike CanView and CanEdit, this starts true, so a property shows in the grid unless
		/// turned off.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public bool CanBeDisplayedInGrid { get; set; } = true;

		public int? NaturalKeySequence { get; set; }

		public bool IsRequired { get; set; }

		public bool IsAlignLeft { get; set; }

		public bool IsTranslatable { get; set; }

		public bool ToolTipAfterLabel { get; set; }

		/// <summary>
		/// Computed from Name on each read. The comparison is ordinal and case-sensitive, so
		/// "CreatedBy" is not restricted.
		/// </summary>
		public bool IsRestricted => RestrictedProperties.Any(o => o == this.Name);

		public bool SyncToPim { get; set; }

		public bool IsPii { get; set; }

		public bool HideFromImportExport { get; set; }

		public bool HtmlBodyOnly { get; set; }

		public string EntityPluralizedName { get; set; }

		/// <summary>
		/// Field tooltip text.
		/// </summary>
		[DefaultValue("")]
		public string ToolTip { get; set; } = string.Empty;

		[DefaultValue("")]
		public string HintText { get; set; } = string.Empty;

		[DefaultValue("")]
		public string HintTextPropertyName { get; set; } = string.Empty;

		/// <summary>
		/// Additional HTML arguments to include on the Monaco Editor instance.
		/// </summary>
		public IDictionary<string, string> HtmlTagAttributes { get; set; } = new Dictionary<string, string>();

		/// <summary>
		/// Can be used to enforce custom validation error methods for field.
		/// </summary>
		public IDictionary<string, string> CustomValidationErrors { get; set; } = new Dictionary<string, string>();

		/// <summary>
		/// The initializer and DefaultValue agree on true, so a property is sortable unless set
		/// otherwise.
		/// </summary>
		[DefaultValue(true)]
		public bool IsSortable { get; set; } = true;
	}
}
