using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Cart.Content
{
	/// <summary>
	/// Displays the <c>Details</c> for an <see cref="OrderConfirmationPage"/>.
	/// </summary>
	public class OrderConfirmationView : ContentWidget
	{
	}
}
