/*
 * Per-request snapshot of a visitor's active theme preview, built by ThemePreviewService from
 * cookies, the database and cached compiler messages.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemePreview
    {
        public string BundleName { get; set; }

        public List<Guid> PreviewedResources { get; set; }

        public ThemeVersion ThemeVersion { get; set; }
        
        public Guid PreviewId { get; set; }

        public bool EnableOptimizations { get; set; }

        /// <summary>
        /// Only set when a compile exited nonzero within the last hour; otherwise the cache lookup
        /// yields nothing.
        /// </summary>
        public string ScriptCompilerOutput { get; set; }

        public string StyleCompilerOutput { get; set; }
    }
}
