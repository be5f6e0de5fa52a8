/*
 * A cart widget for the mobile app only, whose only permitted parent is MobileCartPage. It has
 * three toggles for cart actions and an editable CSS class. Unlike the other mobile widgets here,
 * it stores CssClass through GetValue and SetValue, with the field flagged hidden for creatable
 * content and for mobile.
 */
using System.ComponentModel;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Plugins.Content.Attributes;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.ContentLibrary.ContentFields;

namespace Jalnotec.ContentLibrary.Widgets
{
    [DisplayName("Cart")]
    [ForMobileAppOnly]
    [AllowedParents(typeof(MobileCartPage))]
    public class MobileCart : ContentWidget
    {
        [CheckBoxContentField(DisplayName = "Add Discount")]
        public virtual bool AddDiscount
        {
            // The discount toggle defaults to off, while the add-to-list and save-order toggles
            // below default to on.
            get => GetValue(nameof(AddDiscount), false);
            set => SetValue(nameof(AddDiscount), value);
        }

        [CheckBoxContentField(DisplayName = "Add to List")]
        public virtual bool AddToList
        {
            get => GetValue(nameof(AddToList), true);
            set => SetValue(nameof(AddToList), value);
        }

        [CheckBoxContentField(DisplayName = "Save Order")]
        public virtual bool SaveOrder
        {
            get => GetValue(nameof(SaveOrder), true);
            set => SetValue(nameof(SaveOrder), value);
        }

        [TextContentField(SortOrder = 10, HideForCreatableContent = true, HideForMobile = true)]
        public override string CssClass
        {
            // Empty fallback; the value is stored without FieldType.Literal.
            get => GetValue(nameof(CssClass), string.Empty);
            set => SetValue(nameof(CssClass), value);
        }
    }
}
