/*
 * Stands in for an unrecognized tag name: Initialize keeps the name the tag was used under. Render
 * writes a notice naming it only in editing or previewing content mode, so in any other mode it
 * outputs nothing.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System.IO;
    using DotLiquid;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Plugins.Content;

    public class UnsupportedTag : Tag
    {
        private string customTagName;

        public override void Initialize(string tagName, string markup, System.Collections.Generic.List<string> tokens)
        {
            this.customTagName = tagName;
            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            var contentMode = DependencyLocator.Current.GetInstance<IContentModeProvider>().CurrentContentMode;
            if (contentMode == ContentMode.Editing || contentMode == ContentMode.Previewing)
            {
                result.Write("No tag was found for '" + this.customTagName + "'");
            }
        }
    }
}
