/*
 * Mobile app shop page type whose AllowedParents attribute lists no types. Its Title always reads
 * as empty and ignores assignment. PageTitle is an editable text field stored under the
 * "PageTitle" key with an empty default, and CssClass returns "mobile-shop-page".
 */
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Pages
{
    [AllowedParents()]
    public class MobileShopPage : AbstractPage, ICreatableContent, IMobileContent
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

        public virtual string CssClass => "mobile-shop-page";
    }
}
