/*
 * Widget type whose only member is a plain auto-property override of CssClass.
 */
using Jalnotec.Core.Plugins.Content;

namespace Jalnotec.WebFramework.Content
{
    public class UnsupportedWidget : AbstractWidget
    {
        public override string CssClass { get; set; }
    }
}
