/*
 * A robots.txt page under the home page whose Text holds the file body. Navigation, header and
 * footer are always off, and their setters discard writes.
 */
using System;
using System.Collections.Generic;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    [AllowedParents(typeof(HomePage))]
    public class RobotsTxt: AbstractPage, ICreatableContent
    {
        [TextAreaContentField(SortOrder = 0, IsRequired = true)]
        public virtual string Text
        {
            // With no saved Text, the default tells every crawler to skip the whole site.
            get => GetValue("Text", "User-agent: *" + Environment.NewLine + "Disallow: /");
            set => SetValue(nameof(Text), value);
        }

        public override bool ExcludeFromNavigation
        {
            get => true;
            set {}
        }

        public override bool HideFooter
        {
            get => true;
            set {}
        }

        public override bool HideHeader
        {
            get => true;
            set {}
        }

        /// <summary>
        /// Unlike Text, this uses the per-request accessors and has no content field attribute.
        /// </summary>
        public virtual List<string> Sitemaps
        {
            get => GetPerRequestValue<List<string>>();
            set => SetPerRequestValue(nameof(Sitemaps), value);
        }
    }
}
