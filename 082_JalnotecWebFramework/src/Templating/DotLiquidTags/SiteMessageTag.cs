/*
 * Writes a site message looked up by name, with an optional default value and optional
 * single-quote escaping of the result.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using DotLiquid;
    using Jalnotec.Common;
    using Jalnotec.Core.Providers;

    public class SiteMessageTag : Tag
    {
        /// <summary>
        /// Accepts a quoted word name, an optional quoted default and an optional
        /// EscapeSingleQuotes flag. For example, 'CartEmpty' 'Nothing here' EscapeSingleQuotes
        /// gives group 2 CartEmpty, group 5 Nothing here and a non-empty group 6. Groups 1 and 4
        /// make each closing quote match its opening one.
        /// </summary>
        private static readonly Regex MessageParametersRegex = new Regex("^(['\"])([\\w]+)\\1(\\s+(['\"])(.+)\\4)?(\\s+EscapeSingleQuotes)?$");

        protected string messageName;

        protected string messageDefaultValue;

        private bool escapeSingleQuotes;

        public override void Initialize(string tagName, string markup, System.Collections.Generic.List<string> tokens)
        {
            markup = markup.Trim();
            if (!MessageParametersRegex.IsMatch(markup))
            {
                throw new ArgumentException("The markup for the siteMessage tag was: " + markup +
                                            ". The format of it appears incorrect. It should be (use single or double quotes) siteMessage '[MessageName]' or siteMessage '[MessageName]' '[DefaultValue]'");
            }

            var match = MessageParametersRegex.Match(markup);

            this.messageName = match.Groups[2].Value;
            this.messageDefaultValue = match.Groups[5].Value;
            this.escapeSingleQuotes = !match.Groups[6].Value.IsBlank();

            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            // A MessageProvider property whose name matches case-insensitively takes precedence,
            // and its value is used as is, ignoring the default. Otherwise GetMessage is called
            // with the name and the default, which is empty when none was given.
            var propertyInfo = typeof(MessageProvider).GetProperties().SingleOrDefault(o => o.Name.EqualsIgnoreCase(this.messageName));

            var message = propertyInfo == null ? MessageProvider.Current.GetMessage(this.messageName, this.messageDefaultValue, string.Empty) : propertyInfo.GetValue(MessageProvider.Current, null).ToString();

            result.Write(this.escapeSingleQuotes ? message.EscapeSingleQuotes() : message);
        }
    }
}
