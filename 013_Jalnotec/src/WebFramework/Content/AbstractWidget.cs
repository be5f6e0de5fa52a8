/*
 * Base type for widget content items, each of which must expose a CSS class.
 */
namespace Jalnotec.WebFramework.Content
{
	public abstract class AbstractWidget : ContentItemModel
	{
		public abstract string CssClass { get; set; }
	}
}
