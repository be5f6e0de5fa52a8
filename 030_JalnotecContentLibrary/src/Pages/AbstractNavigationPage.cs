using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    public abstract class AbstractNavigationPage : AbstractPage, INavigationPage
    {
        /// <summary>
        /// Not required here, unlike the Title on ContentPage.
        /// </summary>
        [TextContentField(SortOrder = 0)]
        public override string Title
        {
            get { return this.GetValue("Title", string.Empty); }
            set { this.SetValue("Title", value); }
        }

        /// <remarks>
        /// The get value is always set to true on purpose because we want the footer to be hidden regardless of any existing or potentially created content items.
        /// </remarks>
        public override bool HideFooter
        {
            get { return true; }
            // The setter discards the value so stored content can never change what the getter
            // returns.
            set { }
        }

        /// <remarks>
        /// The get value is always set to true on purpose because we want the header to be hidden regardless of any existing or potentially created content items.
        /// </remarks>
        public override bool HideHeader
        {
            get { return true; }
            // The setter discards the value so stored content can never change what the getter
            // returns.
            set { }
        }
    }
}
