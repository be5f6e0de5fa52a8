/*
 * Theme content payload holding text content, its content type and its publish time.
 */
using System;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeContentDto
    {
        public DateTimeOffset PublishedOn { get; set; }

        public string Content { get; set; }

        public string ContentType { get; set; }
    }
}
