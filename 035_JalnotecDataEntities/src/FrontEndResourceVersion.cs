/*
 * Holds the publish status enum for resources and one numbered snapshot of a front-end resource's
 * content, with a comment and publisher details. Resource id plus VersionNumber form the natural
 * key. PublishedById and PublishedOn stay null until set.
 */
namespace Jalnotec.Data.Entities
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using Jalnotec.Core.Interfaces.Data;

	public enum FrontEndResourceStatus
	{
		Draft,

		Published
	}

    [Table("FrontEndResourceVersion")]
	public class FrontEndResourceVersion : EntityBase
	{
		[NaturalKeyField(Order = 0)]
		public virtual Guid FrontEndResourceId { get; set; }
		
		public virtual FrontEndResource FrontEndResource { get; set; }
		
		/// <summary>
		/// Paired with FrontEndResourceId as the natural key, so each number should occur only once
		/// per resource.
		/// </summary>
		[NaturalKeyField(Order = 1)]
		public virtual int VersionNumber { get; set; }
		
		[Required(AllowEmptyStrings = true)]
		public virtual string Content { get; set; } = string.Empty;

		[StringLength(2048)]
		[Required(AllowEmptyStrings = true)]
		public virtual string Comment { get; set; } = string.Empty;
		
		public virtual Guid? PublishedById { get; set; }
		
		public virtual AdminUserProfile PublishedBy { get; set; }
		
		public virtual DateTimeOffset? PublishedOn { get; set; }
	}
}
