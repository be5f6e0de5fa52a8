/*
 * Liquid tag that writes an email-matching regular expression with backslashes doubled and single
 * quotes escaped, for embedding in a single-quoted string literal.
 */
using System.IO;
using DotLiquid;

namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    public class EmailRegexTag : Tag
    {
        public override void Render(Context context, TextWriter result)
        {
            result.Write(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*".Replace(@"\", @"\\").Replace("'", @"\'"));
        }
    }
}
