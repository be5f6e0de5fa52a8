/*
 * Base for widget items; each concrete widget must implement its CSS class.
 */
namespace Jalnotec.WebFramework.Content
{
    public abstract class AbstractWidget : ContentItemModel
    {
        public abstract string CssClass { get; set; }
    }
}
