/*
 * Writes the translation of a quoted literal, optionally escaping single quotes in the result.
 * Initialize stores the text and the flag. On each render, Render asks ITranslationLocalizer for a
 * localizer delegate and invokes it with no format arguments.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using DotLiquid;
    using Jalnotec.Common;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Localization;

    public class TranslateTag : Tag
    {
        /// <summary>
        /// The quoted text may contain anything, including spaces. For example, "Add to cart"
        /// EscapeSingleQuotes yields group 2 Add to cart and sets the flag; the closing quote must
        /// match the opening one.
        /// </summary>
        private static readonly Regex ValueToTranslateRegex = new Regex("^(['\"])(.+)\\1(\\s+EscapeSingleQuotes)?$");

        private string valueToTranslate;

        private bool escapeSingleQuotes;

        public override void Initialize(string tagName, string markup, System.Collections.Generic.List<string> tokens)
        {
            markup = markup.Trim();
            if (!ValueToTranslateRegex.IsMatch(markup))
            {
                throw new ArgumentException("The markup for the t tag was: " + markup + ". It is expected to be of the form (use single or double quotes) '[ValueToTranslate]'");
            }

            var match = ValueToTranslateRegex.Match(markup);

            this.valueToTranslate = match.Groups[2].Value;
            this.escapeSingleQuotes = !match.Groups[3].Value.IsBlank();

            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            var translationLocalizer = DependencyLocator.Current.GetInstance<ITranslationLocalizer>();
            string message = translationLocalizer.Create().Invoke(this.valueToTranslate, Array.Empty<object>());

            result.Write(this.escapeSingleQuotes ? message.EscapeSingleQuotes() : message);
        }
    }
}
