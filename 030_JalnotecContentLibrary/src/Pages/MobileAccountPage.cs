/*
 * Mobile app page type whose Title always reads as empty and ignores assignment. PageTitle is an
 * editable text field stored under the "PageTitle" key, defaulting to empty, and CssClass returns
 * the fixed class "mobile-account-page".
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MobileAccountPage : AbstractPage, ICreatableContent, IMobileContent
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

        public virtual string CssClass => "mobile-account-page";
    }
}
