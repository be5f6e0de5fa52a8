/*
 * Maps a per-role view and edit setting for one PropertyConfiguration in the AppDict schema.
 * CanView and CanEdit are nullable, so each can be true, false or unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
	[Table("PropertyPermission", Schema = "AppDict")]
	public class PropertyPermission : EntityBase
	{
		public bool? CanView { get; set; }

		public bool? CanEdit { get; set; }

		public virtual PropertyConfiguration PropertyConfiguration { get; set; }

		[NaturalKeyField(Order = 0)]
		public Guid PropertyConfigurationId { get; set; }

		[StringLength(256)]
		[Required(AllowEmptyStrings = true)]
		[NaturalKeyField(Order = 1)]
		public string RoleName { get; set; } = string.Empty;
	}
}
