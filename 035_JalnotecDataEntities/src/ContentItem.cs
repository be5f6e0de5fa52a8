/*
 * Maps a content tree node addressed by integer keys rather than navigations. ParentKey,
 * PageContentKey, LinkedToContentKey and TemplateContentKey all point at other nodes by
 * ContentKey. Each node can also be a variant, a template or a page. The row carries publish and
 * approval state, an optional rule manager and an optional experiment.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Content;

namespace Jalnotec.Data.Entities
{
    [Table("ContentItem")]
    public class ContentItem : EntityBase, IContentItem
    {
        public virtual int ContentKey { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Class { get; set; } = string.Empty;

        public virtual int? ParentKey { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(500)]
        public virtual string Path { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Name { get; set; } = string.Empty;

        public virtual int PageContentKey { get; set; }

        public virtual int? VariantKey { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string VariantName { get; set; } = string.Empty;

        /// <summary>
        /// Joins the variant key and content key with a dash. For example, VariantKey 3 and
        /// ContentKey 42 give "3-42". A null VariantKey converts to an empty string, so the result
        /// is "-42".
        /// </summary>
        public virtual string NodeKey => this.VariantKey.ToString() + "-" + ContentKey;

        public virtual bool IsPage { get; set; }

        public virtual int SortOrder { get; set; }

        public virtual DateTimeOffset? PublishOn { get; set; }

        public virtual Guid? WebsiteId { get; set; }

        public virtual DateTimeOffset? ApprovedOn { get; set; }

        public virtual DateTimeOffset? SubmittedForApprovalOn { get; set; }

        public virtual Guid? CreatedById { get; set; }

        public virtual Guid? ApprovedById { get; set; }

        public virtual bool IsRetracted { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Zone { get; set; } = string.Empty;

        /// <summary>
        /// Holds the ContentKey of another node. SyncLinkedToChildren controls whether that link is
        /// carried to this node's children.
        /// </summary>
        public virtual int? LinkedToContentKey { get; set; }

        public virtual bool SyncLinkedToChildren { get; set; }

        public virtual bool IsTemplate { get; set; }

        /// <summary>
        /// Names the template node by its ContentKey. UseDefaultTemplate and TemplateView are the
        /// other template settings.
        /// </summary>
        public virtual int? TemplateContentKey { get; set; }

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string TemplateView { get; set; } = string.Empty;

        public virtual bool UseDefaultTemplate { get; set; }

        public virtual bool IsDeleted { get; set; }

        public virtual bool IsDefaultVariant { get; set; }

        public virtual RuleManager RuleManager { get; set; }

        public virtual Guid? RuleManagerId { get; set; }

        public virtual Experiment Experiment { get; set; }

		public virtual Guid? ExperimentId { get; set; }

		public virtual bool IsRollback { get; set; }
        
		public virtual bool IsMobileAppPage { get; set; }
    }
}
