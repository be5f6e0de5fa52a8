/*
 * Maps a name-value pair in the AppDict schema that belongs to one PropertyConfiguration, with
 * PropertyConfigurationId and Name as ordered NaturalKeyField members.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
	[Table("PropertyAttributeConfiguration", Schema = "AppDict")]
	public class PropertyAttributeConfiguration : EntityBase
	{
		[NaturalKeyField(Order = 0)]
		public virtual Guid PropertyConfigurationId { get; set; }
		public virtual PropertyConfiguration PropertyConfiguration { get; set; }

		[StringLength(2048)]
		[Required(AllowEmptyStrings = true)]
		[NaturalKeyField(Order = 1)]
		public virtual string Name { get; set; } = string.Empty;

		/// <summary>
		/// Value accepts an empty string but not null, up to 2048 characters.
		/// </summary>
		[StringLength(2048)]
		[Required(AllowEmptyStrings = true)]
		public virtual string Value { get; set; } = string.Empty;
	}
}
