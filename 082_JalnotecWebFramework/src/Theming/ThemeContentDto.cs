/*
 * Holds a text body and its content type, alongside a front-end resource version.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeContentDto
    {
        public FrontEndResourceVersion FrontEndResourceVersion { get; set; }
        public string Content { get; set; }
        public string ContentType { get; set; }
    }
}
