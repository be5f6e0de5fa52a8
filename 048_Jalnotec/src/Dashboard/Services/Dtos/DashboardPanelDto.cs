/*
 * Carries one dashboard entry, which can be shown as a panel, a quick link or both, each with its
 * own text and sort position.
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
        /// The content page type that SetUpDashboardPanelCollection compares against to decide
        /// which other fields to fill.
        /// </summary>
        public Type Type { get; set; }

        public string PanelType { get; set; }

        public bool OpenInNewTab { get; set; }
    }
}
