/*
 * Data carrier for one content item template: class, name and template type, plus style, script,
 * HTML and file location, which default to empty strings rather than null.
 */
namespace Jalnotec.WebFramework.Theming
{
    public class ContentItemTemplateDto
    {
        public string ContentItemClass { get; set; }

        public string Name { get; set; }

        public ContentItemTemplateType TemplateType { get; set; }

        public string StyleContent { get; set; } = string.Empty;

        public string ScriptContent { get; set; } = string.Empty;

        public string HtmlContent { get; set; } = string.Empty;

        public string FileLocation { get; set; } = string.Empty;
    }
}
