/*
 * Page base whose page type, CSS and JavaScript are abstract, so each concrete template page must
 * supply them.
 */
namespace Jalnotec.WebFramework.Content
{
    public abstract class AbstractTemplatePage : AbstractPage
    {
        public abstract string PageType { get; set; }

        public abstract string Css { get; set; }

        public abstract string JavaScript { get; set; }
    }
}
