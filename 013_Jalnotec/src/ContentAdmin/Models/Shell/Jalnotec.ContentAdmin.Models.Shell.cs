/*
 * Holds one node of the classic content tree: an integer content key, an optional parent key,
 * display data, variant and experiment flags, and a list of child nodes. The page converters read
 * it to rebuild the tree as Spire nodes.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Jalnotec.ContentAdmin.Models.Shell
{
    public class ContentTreeNodeModel
    {
        public int ContentKey { get; set; }

        public string Key { get; set; }

        /// <summary>
        /// Null marks a root node, and the converter then gives the new Spire node a null ParentId.
        /// </summary>
        public int? ParentContentKey { get; set; }

        public string ParentKey { get; set; }

        public string Title { get; set; }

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
        /// ScriptIgnore keeps SortOrder out of JavaScriptSerializer output. The page converter
        /// still copies it onto the Spire node.
        /// </summary>
        [ScriptIgnore]
        public int SortOrder { get; set; }

        public System.Guid? ExperimentId { get; set; }

        public bool IsExperiment { get; set; }

        public bool IsExperimentVariant { get; set; }

        public string ExperimentStatus { get; set; }

        public bool HasExperimentOnVariant { get; set; }
    }
}
