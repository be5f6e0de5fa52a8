namespace Jalnotec.Common
{
	using System.Text.RegularExpressions;

	/// <summary>
	/// The server-side checks behind the e-mail and phone patterns the storefront templates emit
	/// (EmailRegexTag, PhoneRegexTag): the whole value must match. Null never matches.
	/// </summary>
	public static class RegularExpressionLibrary
	{
		private static readonly Regex Email = new Regex(@"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");

		// At least ten digits; the separators ()/-.+ and spaces, and "ext", may stand between them.
		private static readonly Regex Phone = new Regex(@"^([\(\)/\-\.\+\s]*\d\s?(ext)?[\(\)/\-\.\+\s]*){10,}$");

		private static readonly Regex Alphanumeric = new Regex("^[a-zA-Z0-9]+$");

		public static bool IsValidEmail(string value) => value != null && Email.IsMatch(value);

		public static bool IsValidPhone(string value) => value != null && Phone.IsMatch(value);

		public static bool IsOnlyAlphanumeric(string value) => value != null && Alphanumeric.IsMatch(value);
	}
}
