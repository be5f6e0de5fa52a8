namespace Jalnotec.Common.HttpUtilities
{
	/// <summary>
	/// RestClient sends the member name as the HTTP method.
	/// </summary>
	public enum HttpVerb
	{
		GET,
		POST
	}
}
