/*
 * Renders the block body into a buffer instead of the output. It then passes that text as an
 * MvcHtmlString to the Script call on the current controller's HTML helper, writing nothing to the
 * result itself.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using DotLiquid;
    using System.IO;
    using Jalnotec.WebFramework.Extensions;

    public class ScriptBlock : Block
    {
        public override void Render(Context context, TextWriter result)
        {
            var scriptResult = new StringWriter();
            base.Render(context, scriptResult);
            ((PageContext)PageContext.Current).Controller.GetHtmlHelper().Script(new System.Web.Mvc.MvcHtmlString(scriptResult.ToString()));
        }
    }
}
