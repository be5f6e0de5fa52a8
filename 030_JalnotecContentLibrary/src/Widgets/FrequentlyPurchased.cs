/*
 * Widget with one localized title field that defaults to "Frequently Purchased".
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.Data.Entities;

    public class FrequentlyPurchased : ContentWidget
    {
        [TextContentField]
        public virtual string Title
        {
            get { return this.GetValue<string>("Title", "Frequently Purchased", FieldType.Localization); }
            set { this.SetValue("Title", value, FieldType.Localization); }
        }
    }
}
