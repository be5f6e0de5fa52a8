/*
 * Plain data holder for a popup: its title, body HTML and container name, with no behavior of its
 * own.
 */
using Jalnotec.WebFramework.Content.Attributes;
using static Jalnotec.WebFramework.Content.Attributes.TooltipAttribute;

namespace Jalnotec.ContentLibrary.Models
{
    public class PopupContainer
    {
        public string Title { get; set; }
        public string BodyHtml { get; set; }
        public string PopupContainerName { get; set; }
    }
}
