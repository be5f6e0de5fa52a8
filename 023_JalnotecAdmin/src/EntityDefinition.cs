namespace Jalnotec.Admin
{
	using System.Collections.Generic;
	using System.ComponentModel;

	using Jalnotec.Admin.Services;
	using Jalnotec.Core.ApplicationDictionary;

	using Newtonsoft.Json;

	/// <summary>
	/// Admin metadata for one entity. Labels and descriptions start as empty strings and lists
	/// start empty, so they are not null unless assigned.
	/// </summary>
	public class EntityDefinition : JsonBase
	{
		/// <summary>
		/// The permission and single-default members are written to JSON even when false or null,
		/// so the client always gets explicit values.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public bool CanView { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public bool CanEdit { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public bool CanCreate { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public bool CanDelete { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public bool IsImmutable { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public bool EnforceSingleDefault { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public string EnforceSingleDefaultForProperty { get; set; }

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		public string EnforceSingleDefaultPropertyName { get; set; }

		/// <summary>
		/// No initializer, so this stays null until set, unlike PluralizedLabel.
		/// </summary>
		public string PluralizedName { get; set; }

		/// <summary>
		/// A display name e.g. "Product"
		/// </summary>
		[DefaultValue("")]
		public string Label { get; set; } = string.Empty;

		/// <summary>
		/// Used where an entity needs to be pluralized and does not follow grammar rules e.g. Category
		/// </summary>
		[DefaultValue("")]
		public string PluralizedLabel { get; set; } = string.Empty;

		/// <summary>
		/// A brief description of the entity explaining its purpose and usage point e.g. University, School
		/// </summary>
		[DefaultValue("")]
		public string Description { get; set; } = string.Empty;

		/// <summary>
		/// Optional CLR type for non-generic access
		/// </summary>
		[DefaultValue("")]
		public string EntityType { get; set; } = string.Empty;

		/// <summary>
		/// A template that determines how an entity will be displayed, and will support binding e.g. {FirstName} {LastName} ({StudentId})
		/// </summary>
		[DefaultValue("")]
		public string DisplayNameFormat { get; set; } = string.Empty;

		/// <summary>
		/// Can be set when editing an entity using the admin console, or set when importing/exporting
		/// </summary>
		[DefaultValue("")]
		public string AssignmentPairs { get; set; } = string.Empty;

		/// <summary>
		/// Determines which properties are potentially parents to this entity when dealing with a child relationship assignment
		/// </summary>
		[DefaultValue("")]
		public string PotentialPropertiesForParentEntityId { get; set; } = string.Empty;

		/// <summary>
		/// Includes the properties that can make up the unique constraint on this entity (if any, optional)
		/// </summary>
		public IList<string> UniqueConstraints { get; set; } = new List<string>();

		/// <summary>
		/// Only relevant when using an integration plugin, to link this entity to an entity that is also managed by the integration.
		/// </summary>
		public IList<string> UniqueConstraintLinks { get; set; } = new List<string>();

		public IList<PropertyDefinition> Properties { get; set; } = new List<PropertyDefinition>();

		/// <summary>
		/// The default of "" never equals a list, so default-value handling does not drop this
		/// member.
		/// </summary>
		[DefaultValue("")]
		public IList<Assignment> Assignments { get; set; } = new List<Assignment>();

		/// <summary>
		/// There is no Include setting here, so serializer settings decide whether false is
		/// written.
		/// </summary>
		public bool IsArchivable { get; set; }
	}
}
