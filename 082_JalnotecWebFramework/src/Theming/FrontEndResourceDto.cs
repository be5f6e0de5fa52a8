/*
 * Describes one theme resource file. FileSystemThemeProvider keys these by language, group and
 * name and stores their file locations.
 */
namespace Jalnotec.WebFramework.Theming
{
    public class FrontEndResourceDto
    {
        public string Name { get; set; }

        public string Group { get; set; }

        public FrontEndResourceLanguage Language { get; set; }

        public string Content { get; set; }

        public string FileLocation { get; set; }
    }
}
