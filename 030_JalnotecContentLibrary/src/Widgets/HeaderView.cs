/*
 * Header widget, allowed only under a `Header` page. Its stored `DisplayCart` setting, which
 * defaults to `Always`, is turned into a per-request `HeaderViewDrop` by `HeaderViewPreparer`.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowedParents(typeof(Pages.Header))]
    public class HeaderView : ContentWidget
    {
        [EnumDropDownContentField(typeof(HeaderDisplayCart), SortOrder = 110, IsRequired = true)]
        public virtual HeaderDisplayCart DisplayCart
        {
            get { return this.GetValue<HeaderDisplayCart>("DisplayCart", HeaderDisplayCart.Always); }
            set { this.SetValue("DisplayCart", value); }
        }

        public virtual HeaderViewDrop Drop
        {
            get { return this.GetPerRequestValue<HeaderViewDrop>(); }
            set { this.SetPerRequestValue(nameof(Drop), value); }
        }
    }
}
