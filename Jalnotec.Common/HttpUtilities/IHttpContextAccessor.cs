namespace Jalnotec.Common.HttpUtilities
{
	using System.Web;

	/// <summary>
	/// The current request for classes that take it by injection; null outside a request.
	/// </summary>
	public interface IHttpContextAccessor
	{
		HttpContextBase HttpContext { get; }
	}
}
