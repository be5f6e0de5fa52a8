/*
 * Lists when the header shows the cart: always, never, or per a setting.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using System.ComponentModel.DataAnnotations;

    using Jalnotec.WebFramework.Content.Attributes;

    public enum HeaderDisplayCart
    {
        Always,
        /// <summary>
        /// This Display name is the label users see, not the member name.
        /// </summary>
        [Display(Name = "Based on Website Access Setting")]
        BasedOnWebsiteNavigationSetting,
        Never
    }
}
