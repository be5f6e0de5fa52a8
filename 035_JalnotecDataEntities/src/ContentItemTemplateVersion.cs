/*
 * Holds the publish status enum and one numbered snapshot of a template's style, script and HTML
 * content. Each row links back to its ContentItemTemplate and carries a comment, plus who
 * published it and when; both publish fields stay null until set. Template id plus VersionNumber
 * form the natural key.
 */
namespace Jalnotec.Data.Entities
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using Jalnotec.Core.Interfaces.Data;

	public enum ContentItemTemplateStatus
	{
		Draft,

		Published
	}

    [Table("ContentItemTemplateVersion")]
	public class ContentItemTemplateVersion : EntityBase
	{
		[NaturalKeyField(Order = 0)]
		public virtual Guid ContentItemTemplateId { get; set; }
		
		public virtual ContentItemTemplate ContentItemTemplate { get; set; }
		
		/// <summary>
		/// Paired with ContentItemTemplateId as the natural key, so each number should occur only
		/// once per template.
		/// </summary>
		[NaturalKeyField(Order = 1)]
		public virtual int VersionNumber { get; set; }

		[Required(AllowEmptyStrings = true)]
		public virtual string StyleContent { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		public virtual string ScriptContent { get; set; } = string.Empty;
		
		[Required(AllowEmptyStrings = true)]
		public virtual string HtmlContent { get; set; } = string.Empty;
		
		[StringLength(2048)]
		[Required(AllowEmptyStrings = true)]
		public virtual string Comment { get; set; } = string.Empty;
		
		public virtual Guid? PublishedById { get; set; }
		
		public virtual AdminUserProfile PublishedBy { get; set; }
		
		public virtual DateTimeOffset? PublishedOn { get; set; }
	}
}
