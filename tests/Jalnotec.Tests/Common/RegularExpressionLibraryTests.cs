/*
 * Checks the validators in RegularExpressionLibrary against sample inputs given as theory data. A
 * match must cover the whole value, so trailing text or a second address fails, and null gives
 * false instead of throwing.
 */
namespace Jalnotec.Tests.Common
{
	using Jalnotec.Common;
	using Xunit;

	public class RegularExpressionLibraryTests
	{
		[Theory]
		[InlineData("jane.o'neil+shop@mail.example.com", true)]
		[InlineData("jane@example", false)]
		[InlineData("jane@example.com trailing", false)]
		[InlineData("two@addresses.com,three@addresses.com", false)]
		[InlineData(null, false)]
		public void IsValidEmail_MatchesTheWholeValue(string value, bool expected)
		{
			Assert.Equal(expected, RegularExpressionLibrary.IsValidEmail(value));
		}

		[Theory]
		[InlineData("(555) 123-4567", true)]
		[InlineData("+1.555.123.4567 ext 12", true)]
		[InlineData("555-123-456", false)]
		[InlineData("555-CALL-NOW1", false)]
		[InlineData(null, false)]
		public void IsValidPhone_NeedsTenDigits_AndOnlyTheAllowedSeparators(string value, bool expected)
		{
			// Needs ten digits. A leading +1, dots, dashes, parentheses and an ext suffix are
			// allowed; letters are not.
			Assert.Equal(expected, RegularExpressionLibrary.IsValidPhone(value));
		}

		[Theory]
		[InlineData("JaneDoe42", true)]
		[InlineData("jane.doe", false)]
		[InlineData("", false)]
		[InlineData(null, false)]
		public void IsOnlyAlphanumeric_RejectsAnythingButLettersAndDigits(string value, bool expected)
		{
			// Empty text counts as not alphanumeric.
			Assert.Equal(expected, RegularExpressionLibrary.IsOnlyAlphanumeric(value));
		}
	}
}
