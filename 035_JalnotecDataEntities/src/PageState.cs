/*
 * Records the state of one content node: its page, parent node, website, path, sort position,
 * experiment and variant flags, and related PageStateContexts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace Jalnotec.Data.Entities
{
    [Table("PageState", Schema = "content")]
    public class PageState : EntityBase
    {
        /// <summary>
        /// Only Page and PageStateContexts are virtual; the other properties are plain and cannot
        /// be overridden.
        /// </summary>
        public Guid NodeId { get; set; }
        public Guid? PageId { get; set; }
        public virtual Page Page { get; set; }
        public Guid? ParentNodeId { get; set; }
        public Guid? WebsiteId { get; set; }
        public string Path { get; set; } = string.Empty;
        public int SortOrder { get; set; }
        public bool HasExperiment { get; set; }
        public bool IsExperimentVariant { get; set; }
        public bool IsVariant { get; set; }
        public bool IsDefaultVariant { get; set; }
        /// <summary>
        /// Name and Type have no initializer, so they stay null until set, unlike Path, which
        /// starts empty.
        /// </summary>
        public string Name { get; set; }
        public string Type { get; set; }
        public virtual ICollection<PageStateContext> PageStateContexts { get; set; } = new HashSet<PageStateContext>();
    }
}
