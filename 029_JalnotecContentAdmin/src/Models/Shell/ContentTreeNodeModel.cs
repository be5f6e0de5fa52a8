/*
 * Describes one node of the content tree: its keys, title, link, display flags, variant data and
 * experiment data, shaped for JavaScriptSerializer output.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Jalnotec.ContentAdmin.Models.Shell
{
    public class ContentTreeNodeModel
    {
        public string Key { get; set; }

        public string ParentKey { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Nodes nest through this list, so serializing one node includes its whole loaded subtree;
        /// HasChildren is set on its own and is not derived from this list.
        /// </summary>
        public IList<ContentTreeNodeModel> Children { get; set; }

        public string Url { get; set; }

        public bool HasChildren { get; set; }

        public string CssClass { get; set; }

        public string Type { get; set; }

        public bool IsLinked { get; set; }

        public bool IsDeletable { get; set; }
        
        public string VariantName { get; set; }
        
        public bool IsVariant { get; set; }
        
        public bool IsDefaultVariant { get; set; }

        public int VariantsCount { get; set; }
        
        public bool HasParentWebsite { get; set; }

        /// <summary>
        /// ScriptIgnore leaves SortOrder out of JavaScriptSerializer output, so it stays on the
        /// server side.
        /// </summary>
        [ScriptIgnore]
        public int SortOrder { get; set; }
        /// <summary>
        /// Nullable, so a node with no experiment carries no id.
        /// </summary>
        public Guid? ExperimentId { get; set; }
        public bool IsExperiment { get; set; }
        public bool IsExperimentVariant { get; set; }
        public string ExperimentStatus { get; set; }
        public bool HasExperimentOnVariant { get; set; }
    }
}
