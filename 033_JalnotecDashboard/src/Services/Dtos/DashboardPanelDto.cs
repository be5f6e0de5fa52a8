/*
 * Carries one dashboard entry through the panel-collection handlers. An entry can be a counted
 * panel, a quick link, or both, and each role has its own sort position.
 */
using System;

namespace Jalnotec.Dashboard.Services.Dtos
{
    public class DashboardPanelDto
    {
        public string Text { get; set; }

        public string QuickLinkText { get; set; }

        public string Url { get; set; }

        public int Count { get; set; }

        public bool IsPanel { get; set; }
        public bool IsQuickLink { get; set; }

        public int Order { get; set; }

        public int QuickLinkOrder { get; set; }
        /// <summary>
        /// Page type that SetUpPanelDto compares against to decide which flags, counts and orders
        /// to fill.
        /// </summary>
        public Type Type { get; set; }

        public string PanelType { get; set; }

        public bool OpenInNewTab { get; set; }
    }
}
