/*
 * Pins down the string extension helpers the code relies on. It covers how they treat null and
 * case, literal replacement, camel-case splitting, enum and bool parsing, truncation, query-string
 * extraction, MD5, placeholder formatting and HTML cleanup.
 */
namespace Jalnotec.Tests.Common
{
    using System;
    using Jalnotec.Common.Extensions;
    using Xunit;

    public class StringExtensionsTests
    {
        private enum Mode
        {
            Edit,
            Preview
        }

        [Fact]
        public void Comparisons_TreatNullAndCaseAsCallersExpect()
        {
            // A null receiver counts as blank, as does whitespace-only text, so IsBlank can be
            // called without a null check first.
            Assert.True(((string)null).IsBlank());
            Assert.True(" \t".IsBlank());
            Assert.True("x".IsNotBlank());

            Assert.True("Saved".EqualsIgnoreCase("SAVED"));
            // Two nulls are equal, but null is not equal to the empty string.
            Assert.True(((string)null).EqualsIgnoreCase(null));
            Assert.False(((string)null).EqualsIgnoreCase(string.Empty));

            Assert.True("/Api/V1/Admin/x".StartsWithIgnoreCase("/api/v1/admin"));
            Assert.True("angular/1.8.2/Angular.JS".EndsWithIgnoreCase("angular.js"));
            Assert.True("OrderGrandTotal DESC".ContainsCaseInsensitive("ordergrandtotal"));
            // A null receiver gives false rather than throwing.
            Assert.False(((string)null).ContainsIgnoreCase("x"));
            Assert.False(((string)null).StartsWithIgnoreCase("x"));
        }

        [Fact]
        public void ReplaceIgnoreCase_ReplacesEveryCaseAndTakesTheNewTextLiterally()
        {
            // Every match is replaced whatever its case: both ".TS" and ".ts" become ".js".
            Assert.Equal("a.js b.js", "a.TS b.ts".ReplaceIgnoreCase(".ts", ".js"));
            Assert.Equal("<?xml encoding=\"utf-16\"?>", "<?xml encoding=\"UTF-8\"?>".ReplaceIgnoreCase("utf-8", "utf-16"));
            // The replacement is literal text, so "$1" is inserted as typed and is not read as a
            // group reference.
            Assert.Equal("cost $1", "cost X".ReplaceIgnoreCase("x", "$1"));
        }

        [Fact]
        public void CaseConversions_HandleLeadingCapitalsAndAcronyms()
        {
            Assert.Equal("freightTerms", "FreightTerms".ToCamelCase());
            // A leading acronym is lowered as a whole up to the capital that starts the next word:
            // "ERPNumber" becomes "erpNumber", not "eRPNumber".
            Assert.Equal("erpNumber", "ERPNumber".ToCamelCase());
            Assert.Equal("Order Management", "OrderManagement".SplitCamelCase());
            // An acronym stays together, and the break comes before the capital that begins a
            // lower-case run: "SMTPServerName" becomes "SMTP Server Name".
            Assert.Equal("SMTP Server Name", "SMTPServerName".SplitCamelCase());
        }

        [Fact]
        public void Parsing_FailsOnUnknownNamesAndKeepsNullsSafe()
        {
            Assert.Equal(Mode.Preview, "preview".ToEnum<Mode>(true));
            Assert.Equal(Mode.Edit, "Edit".EnumParse<Mode>());
            // Without the true argument ToEnum matches case-sensitively, so "preview" fails where
            // the call above succeeds.
            Assert.Throws<ArgumentException>(() => "preview".ToEnum<Mode>());
            Assert.Throws<ArgumentException>(() => "Draft".EnumParse<Mode>());

            Assert.True(Guid.NewGuid().ToString().IsGuid());
            Assert.False("WEB001234".IsGuid());
            Assert.True("True".ToBool());
            Assert.False(((string)null).ToBool());
            // Only true-like text parses as true; "yes" and null both give false without throwing.
            Assert.False("yes".ToBool());
        }

        [Fact]
        public void Truncate_CutsOnlyLongText()
        {
            Assert.Null(((string)null).Truncate(30));
            // Text exactly as long as the limit is kept whole; only longer text is cut, here to
            // its first two characters.
            Assert.Equal("abc", "abc".Truncate(3));
            Assert.Equal("ab", "abc".Truncate(2));
        }

        [Fact]
        public void TryGetQueryString_ReturnsTheTextAfterTheFirstQuestionMark()
        {
            // The split is at the first '?', so a later '?' stays part of the returned query
            // string.
            Assert.True("/signin?returnUrl=%2Fcart?x=1".TryGetQueryString(out var queryString));
            Assert.Equal("returnUrl=%2Fcart?x=1", queryString);
            Assert.False("/signin".TryGetQueryString(out queryString));
            // When there is no '?', the method returns false and sets the out value to null.
            Assert.Null(queryString);
        }

        [Fact]
        public void Md5Hash_IsTheLowerCaseHexDigest()
        {
            // The expected value is the MD5 digest of "abc" written as 32 lower-case hex
            // characters.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", "abc".Md5Hash());
        }

        [Fact]
        public void FormatWith_FillsNumberedAndNamedPlaceholders()
        {
            Assert.Equal("Found 3 categories", "Found {0} categories".FormatWith(3));
            Assert.Equal("The value 'a@b' of type To is not valid", "The value '{email}' of type {type} is not valid".FormatWith(new { email = "a@b", type = "To" }));
            // A format specifier on a numbered placeholder is applied (1.5 gives "1.50"), while a
            // named placeholder with no matching value stays in the text unchanged.
            Assert.Equal("1.50% of {missing}", "{0:0.00}% of {missing}".FormatWith(1.5m));
        }

        [Fact]
        public void HtmlHelpers_StripTagsAndEscapeQuotes()
        {
            // Tags are removed, &nbsp; becomes a space, runs of whitespace collapse to one space
            // and the ends are trimmed.
            Assert.Equal("12 Main St Suite 4", "<b>12 Main St</b>&nbsp;<br/>  Suite 4 ".StripHtmlTags());
            // Whitespace-only input comes back as it was; it is not trimmed to empty.
            Assert.Equal(" ", " ".StripHtmlTags());
            // Each single quote gets a backslash before it.
            Assert.Equal("Bill\\'s", "Bill's".EscapeSingleQuotes());
            Assert.Null(((string)null).SafeTrim());
        }

        [Fact]
        public void ReplaceBadHtml_DropsScriptElementsOnly()
        {
            // The script element is removed together with its content. The match ignores case,
            // spans attributes and a newline, and allows a space before the closing '>', while the
            // tags around it are kept.
            Assert.Equal("<p>a</p><b>b</b>", "<p>a</p><SCRIPT type=\"text/javascript\">alert(1)\n</script ><b>b</b>".ReplaceBadHtml());
        }
    }
}
