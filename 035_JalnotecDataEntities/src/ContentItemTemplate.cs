/*
 * Defines the stored content-item template entity and an enum of template states that are computed
 * rather than stored. A template keeps its working style, script and HTML in the LastEdited*
 * fields alongside LastEditedVersionNumber. Numbered ContentItemTemplateVersion rows in Versions
 * hold snapshots of that content. Archive and Restore only flip IsDeleted, so rows stay in the
 * table, and Archived returns the matching predicate for queries. The natural key is class, group,
 * name and theme id, in that order.
 */
namespace Jalnotec.Data.Entities
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Linq.Expressions;

	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Data.Interfaces;

	/// <summary>
	/// Computed for a template, never stored: the admin service and controller name the same three
	/// states as NeedsToBePublished (Active), Live or Published (Inactive) and NotUsed (None).
	/// </summary>
	public enum ContentItemTemplateCmsState
	{
		Active,

		Inactive,

		None,

		/// <summary>
		/// These aliases reuse the values of the first three members, so a stored 0 equals both
		/// Active and NeedsToBePublished, and ToString on an aliased value may return either name.
		/// </summary>
		NeedsToBePublished = Active,

		Live = Inactive,

		Published = Inactive,

		NotUsed = None
	}

	[Table("ContentItemTemplate")]
	public class ContentItemTemplate : EntityBase, IArchivable<ContentItemTemplate>
	{
		/// <summary>
		/// Orders 0 to 3 here, on Group, on Name and on ThemeId form the natural key, so two
		/// templates may share a name if their class, group or theme differ.
		/// </summary>
		[NaturalKeyField(Order = 0)]
		[Required(AllowEmptyStrings = true)]
		[StringLength(100)]
		public virtual string ContentItemClass { get; set; }
		
		[NaturalKeyField(Order = 1)]
		[Required(AllowEmptyStrings = true)]
		[StringLength(200)]
		public virtual string Group { get; set; } = string.Empty;
		
		[NaturalKeyField(Order = 2)]
		[Required]
		[StringLength(256)]
		public virtual string Name { get; set; }
		
		[StringLength(2048)]
		[Required(AllowEmptyStrings = true)]
		public virtual string Description { get; set; } = string.Empty;

		[StringLength(256)]
		[Required(AllowEmptyStrings = true)]
		public virtual string FileLocation { get; set; } = string.Empty;
		
		/// <summary>
		/// Held as text, starting as the Draft member's name, so readers must parse the string back
		/// into ContentItemTemplateStatus.
		/// </summary>
		public virtual string Status { get; set; } = ContentItemTemplateStatus.Draft.ToString();

		public virtual bool IsSystemTemplate { get; set; }

		[Required(AllowEmptyStrings = true)]
		public virtual string LastEditedStyleContent { get; set; } = string.Empty;
		
		[Required(AllowEmptyStrings = true)]
		public virtual string LastEditedScriptContent { get; set; } = string.Empty;
		
		[Required(AllowEmptyStrings = true)]
		public virtual string LastEditedHtmlContent { get; set; } = string.Empty;
		
		/// <summary>
		/// Starts at 1 and is meant to line up with VersionNumber on the rows in Versions.
		/// </summary>
		public virtual int LastEditedVersionNumber { get; set; } = 1;
		
		public virtual ICollection<ContentItemTemplateVersion> Versions { get; set; } = new HashSet<ContentItemTemplateVersion>();
		
		public virtual Guid? ClonedFromId { get; set; }
		
		public virtual ContentItemTemplate ClonedFrom { get; set; }
		
		public virtual DateTimeOffset? LastEditedOn { get; set; }
		
		public virtual Guid? LastEditedById { get; set; }
		
		public virtual AdminUserProfile LastEditedBy { get; set; }

        public virtual string TemplateType { get; set; } = ContentItemTemplateType.Page.ToString();

        /// <summary>
        /// Not mapped to a column, so it lives only on the in-memory object and is lost when the
        /// entity is reloaded.
        /// </summary>
        [NotMapped]
		public virtual string Comment { get; set; }
		
		public virtual bool IsDefault { get; set; }

		public virtual bool IsDeleted { get; set; }

		public virtual Theme Theme { get; set; }

		[NaturalKeyField(Order = 3)]
		public virtual Guid? ThemeId { get; set; }

		public void Archive()
		{
			this.IsDeleted = true;
		}

		/// <summary>
		/// Built as an expression tree rather than a delegate, so a query provider can turn the
		/// IsDeleted test into a database filter.
		/// </summary>
		public Expression<Func<ContentItemTemplate, bool>> Archived()
		{
			return (o) => o.IsDeleted;
		}

		public void Restore()
		{
			this.IsDeleted = false;
		}
	}
}
