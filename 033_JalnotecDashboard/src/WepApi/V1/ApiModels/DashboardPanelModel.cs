/*
 * API shape of one dashboard entry, which can be a panel, a quick link, or both, each with its own
 * sort order.
 */
namespace Jalnotec.Dashboard.WepApi.V1.ApiModels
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

		public int Order { get; set; } // Panel Sort Order

		public int QuickLinkOrder { get; set; } // Quick Link Sort Order

		public bool OpenInNewTab { get; set; }
	}
}
