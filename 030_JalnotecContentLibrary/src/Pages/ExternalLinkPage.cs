using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    /// <summary>
    /// This type represents a page for linking to an external resource.
    /// </summary>
    [AllowedParents(typeof(HomePage))]
    [SkipContentPageUrlValidation]
    public class ExternalLinkPage : AbstractPage, ILinkableContent, INavigationPage
    {
        /// <summary>
        /// Stored as a shared field, unlike ExcludeFromNavigation below.
        /// </summary>
        [TextContentField(SortOrder = 0, IsRequired = true)]
        public override string Title
        {
            get
            {
                // Missing values read as an empty string, not null.
                return this.GetValue(nameof(this.Title), string.Empty, FieldType.Shared);
            }

            set
            {
                this.SetValue(nameof(this.Title), value, FieldType.Shared);
            }
        }

        /// <summary>
        /// Gets or sets the external URL to link.
        /// </summary>
        [TextContentField(SortOrder = 10, IsRequired = true, RegExValidation = "^https?://.*", InvalidRegExMessage = "The provided URL is not a valid external resource")]
        public virtual string ExternalUrl
        {
            get
            {
                return this.GetValue(nameof(this.ExternalUrl), string.Empty, FieldType.Shared);
            }

            set
            {
                this.SetValue(nameof(this.ExternalUrl), value, FieldType.Shared);
            }
        }

        [CheckBoxContentField(SortOrder = 20)]
        public override bool ExcludeFromNavigation
        {
            get
            {
                return this.GetValue(nameof(this.ExcludeFromNavigation), false);
            }

            set
            {
                this.SetValue(nameof(this.ExcludeFromNavigation), value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to hide the footer.
        /// </summary>
        public override bool HideFooter
        {
            // Always hidden; the setter discards assignments.
            get
            {
                return true;
            }

            set
            { // Ignored
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to hide the header.
        /// </summary>
        public override bool HideHeader
        {
            // Always hidden; the setter discards assignments.
            get
            {
                return true;
            }

            set
            { // Ignored
            }
        }

        /// <summary>
        /// Gets the url.
        /// </summary>
        public virtual string Url
        {
            // Read-only: navigation gets the external address, so the URL validator is skipped via
            // the attribute.
            get
            {
                return this.ExternalUrl;
            }
        }

        /// <summary>
        /// Gets the navigation view directory.
        /// </summary>
        public override string NavigationViewDirectory
        {
            get
            {
                // Navigation views are shared with ContentPage.
                return "~/Views/Pages/ContentPage/Navigation/";
            }
        }
    }
}
