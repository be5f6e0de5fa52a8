using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
	/// <summary>
	/// A property configuration is unique by its entity configuration and Name.
	/// </summary>
	[Table("PropertyConfiguration", Schema = "AppDict")]
	public class PropertyConfiguration : EntityBase
	{
		[StringLength(2048)]
		public virtual string ControlType { get; set; }

		[StringLength(2048)]
		public virtual string PropertyType { get; set; }

		public virtual EntityConfiguration EntityConfiguration { get; set; }

		[NaturalKeyField(Order = 0)]
		public virtual Guid EntityConfigurationId { get; set; }

		[StringLength(2048)]
		public virtual string HintText { get; set; }

		/// <summary>
		/// Nullable flags let unset be told apart from an explicit false.
		/// </summary>
		public virtual bool? IsRequired { get; set; }

		public virtual bool? IsTranslatable { get; set; }

		public virtual bool IsCustomProperty { get; set; }

		[StringLength(256)]
		public virtual string Label { get; set; }

		[StringLength(256)]
		[NaturalKeyField(Order = 1)]
		public virtual string Name { get; set; }

		[StringLength(256)]
		public virtual string ParentProperty { get; set; }

		[StringLength(256)]
		public virtual string HintTextPropertyName { get; set; }

		public virtual ICollection<PropertyAttributeConfiguration> PropertyAttributeConfigurations { get; set; } = new HashSet<PropertyAttributeConfiguration>();
		public virtual ICollection<PropertyPermission> PropertyPermissions { get; set; } = new HashSet<PropertyPermission>();

		/// <summary>
		/// These two flags and ToolTip are not virtual, unlike the other properties of this class.
		/// </summary>
		public bool? CanView { get; set; }

		public bool? CanEdit { get; set; }

		[StringLength(256)]
		public string ToolTip { get; set; }

		/// <summary>
		/// Sync data to the Pim Connector
		/// </summary>
		public virtual bool SyncToPim { get; set; }

		/// <summary>
		/// Some properties on custom pages are sensitive and must be masked in the Web Page Editor. This property is intended to provide screen writers the guidance they need.
		/// </summary>
		public virtual bool IsPii { get; set; }
	}
}
