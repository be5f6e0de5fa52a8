/*
 * Mobile app search landing page type whose Title always reads as empty and ignores assignment.
 * PageTitle is an editable text field kept under the "PageTitle" key, empty by default, and
 * CssClass returns "mobile-search-landing-page". Unlike the cart and shop page types, it carries
 * no AllowedParents attribute.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MobileSearchLandingPage : AbstractPage, ICreatableContent, IMobileContent
    {
        public override string Title
        {
            get
            {
                return string.Empty;
            }

            set
            {
            }
        }

        [TextContentField(SortOrder = 20)]
        public override string PageTitle
        {
            get
            {
                return this.GetValue<string>("PageTitle", string.Empty);
            }

            set
            {
                this.SetValue("PageTitle", value);
            }
        }

        public virtual string CssClass => "mobile-search-landing-page";
    }
}
