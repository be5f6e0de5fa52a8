/*
 * Base for the library's widgets. It adds an editable CSS class, stored as a content value with an
 * empty default and shown first at sort order 10. It also adds a per-request `CustomDrop` for a
 * custom Liquid view model.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using DotLiquid;
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.WebFramework.Content;

    public abstract class ContentWidget : AbstractWidget
    {
        [TextContentField(SortOrder = 10)]
        public override string CssClass
        {
            get { return this.GetValue("CssClass", string.Empty); }
            set { this.SetValue("CssClass", value); }
        }

        public virtual Drop CustomDrop
        {
            get { return this.GetPerRequestValue<Drop>(); }
            set { this.SetPerRequestValue(nameof(CustomDrop), value); }
        }
    }
}
