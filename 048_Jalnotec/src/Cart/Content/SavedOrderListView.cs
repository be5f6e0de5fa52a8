using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Cart.Content
{
	/// <summary>
	/// Displays the <c>Details</c> for a <see cref="SavedOrderListPage"/>.
	/// </summary>
	[AllowedParents(typeof(SavedOrderListPage))]
	public class SavedOrderListView : ContentWidget
	{
	}
}
