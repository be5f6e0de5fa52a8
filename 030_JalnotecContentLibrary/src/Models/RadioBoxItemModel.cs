/*
 * Data for one radio button choice: the display label, the submitted value and an optional tooltip
 * with its horizontal alignment.
 */
using static Jalnotec.WebFramework.Content.Attributes.TooltipAttribute;

namespace Jalnotec.ContentLibrary.Models
{
    public class RadioBoxItemModel
    {
        /// <summary>
        /// When omitted, the tooltip stays null and its alignment defaults to Center.
        /// </summary>
        public RadioBoxItemModel(string displayName, string value, string tooltip = null, HorizontalAlignment tooltipAlignment = HorizontalAlignment.Center)
        {
            this.DisplayName = displayName;
            this.Value = value;
            this.Tooltip = tooltip;
            this.TooltipAlignment = tooltipAlignment;
        }

        public string DisplayName { get; set; }
        public string Value { get; set; }
        public string Tooltip { get; set; }
        public HorizontalAlignment TooltipAlignment { get; set; }
    }
}
