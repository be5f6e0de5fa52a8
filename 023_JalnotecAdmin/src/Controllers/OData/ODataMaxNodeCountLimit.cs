/*
 * Estimates an OData query's node count from how many URL-encoded " or " separators its text
 * holds, and supplies the message shown when that estimate is over the limit.
 */
using System.Text.RegularExpressions;

namespace Jalnotec.Admin.Controllers.OData
{
    internal class ODataMaxNodeCountLimit
    {
        private const int MaxAttributeTypes = 100;

        public const int MaxNodeCount = 1000;

        public static bool IsMaxNodeCountExceeded(string text)
        {
            var numberOfExpressions = Regex.Matches(text, "%20or%20", RegexOptions.IgnoreCase).Count;
            // Each match counts as five nodes, less one overall: 200 matches give 999, within
            // 1000, while 201 give 1004, which is over.
            var countError = (numberOfExpressions * 5 - 1) > MaxNodeCount;
            return countError;
        }

        public static string ExceededMessage
        {
            get { return $"Maximum number of Attribute Types has been exceeded. Please select less than {MaxAttributeTypes} types and try again."; }
        }
    }
}
