/*
 * Writes a fixed regular expression pattern with every backslash doubled, so \d is output as \\d.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System.IO;
    using DotLiquid;

    public class PhoneRegexTag : Tag
    {
        public override void Render(Context context, TextWriter result)
        {
            result.Write(@"^([\(\)/\-\.\+\s]*\d\s?(ext)?[\(\)/\-\.\+\s]*){10,}$".Replace("\\", "\\\\"));
        }
    }
}
