/*
 * The API shape of one dashboard panel. The mapper fills it by copying each property from the
 * service DTO. Its flags and order values describe whether and where an entry appears as a panel
 * or as a quick link.
 */
namespace Jalnotec.Dashboard.WebApi.V1.ApiModels
{
    public class DashboardPanelModel
    {
        public string Text { get; set; }

        public string QuickLinkText { get; set; }

        public string Url { get; set; }

        public int Count { get; set; }

        public bool IsPanel { get; set; }

        public bool IsQuickLink { get; set; }

        public string PanelType { get; set; }

        public int Order { get; set; }

        public int QuickLinkOrder { get; set; }

        public bool OpenInNewTab { get; set; }
    }
}
