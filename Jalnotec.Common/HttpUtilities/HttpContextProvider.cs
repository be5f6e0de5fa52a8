namespace Jalnotec.Common.HttpUtilities
{
	using System.Web;

	/// <summary>
	/// Gives code outside controllers the current request as an HttpContextBase, or null when no
	/// request is being served (start-up, background tasks, the integration service).
	/// </summary>
	public class HttpContextProvider
	{
		public static HttpContextProvider Current { get; } = new HttpContextProvider();

		public virtual HttpContextBase HttpContext
		{
			get
			{
				var context = System.Web.HttpContext.Current;
				return context == null ? null : new HttpContextWrapper(context);
			}
		}
	}
}
