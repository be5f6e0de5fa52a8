using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.Cart.Content
{
	/// <summary>
	/// Displays the <c>Details</c> for a <see cref="ReviewAndPayPage"/>.
	/// </summary>
	[AllowedParents(typeof(ReviewAndPayPage))]
	public class ReviewAndPayView : ContentWidget
	{
	}
}
