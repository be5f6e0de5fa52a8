/*
 * Builds request parameters fluently: each Add appends a name/value pair to one collection, and
 * Get returns that collection.
 */
using System.Collections.Specialized;
using System.Text;
using System.Web;

namespace Jalnotec.Core.Licensing
{
	public class ApiParameters
	{
		/// <summary>
		/// Parsing an empty string gives an empty collection; adding a repeated name keeps both
		/// values under that one key.
		/// </summary>
		private readonly NameValueCollection parameters = HttpUtility.ParseQueryString(string.Empty, Encoding.UTF8);

		private ApiParameters()
		{
		}

		public static ApiParameters Create()
		{
			return new ApiParameters();
		}

		public ApiParameters Add(string name, string value)
		{
			parameters.Add(name, value);

			return this;
		}

		public ApiParameters Add(string name, int value)
		{
			return Add(name, value.ToString());
		}

		public ApiParameters Add(string name, bool value)
		{
			// bool.ToString yields "True" or "False", capitalised.
			return Add(name, value.ToString());
		}

		public NameValueCollection Get()
		{
			// Returns the live collection, so later Add calls still change it.
			return parameters;
		}
	}
}
