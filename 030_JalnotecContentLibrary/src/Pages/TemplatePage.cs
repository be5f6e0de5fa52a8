/*
 * Template page whose content fields hold the page type it is allowed for and its CSS and
 * JavaScript, each read and written by property name through GetValue and SetValue.
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Pages
{
	[AllowedParents]
	public class TemplatePage : AbstractTemplatePage
	{
        [SelectContentItemType(typeof(ContentPage), DisplayName = "Allowed for Page Type", IsRequired = true, SortOrder = 20)]
        public override string PageType {
            // Falls back to the full type name of ContentPage when no value is stored.
            get => GetValue<string>(nameof(PageType), typeof(ContentPage).ToString());
            set => SetValue(nameof(PageType), value);
        }
        
        [TextAreaContentField(DisplayName = "CSS", SortOrder = 130)]
		public override string Css {
            // The default is an empty style tag pair rather than an empty string.
            get => GetValue(nameof(Css), "<style></style>");
            set => SetValue(nameof(Css), value);
		}

        [TextAreaContentField(DisplayName = "JavaScript", SortOrder = 131)]
		public override string JavaScript {
            // The default is an empty script tag pair rather than an empty string.
            get => GetValue(nameof(JavaScript), "<script></script>");
            set => SetValue(nameof(JavaScript), value);
		}
    }
}
