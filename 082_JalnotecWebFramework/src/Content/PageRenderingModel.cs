/*
 * Carries rendered body HTML and its page to the layout view.
 */
namespace Jalnotec.WebFramework.Content
{
    public class PageRenderingModel
    {
        public string RenderedHtml { get; set; }
        public IPage Page { get; set; }

        public bool IsRootVariant { get; set; }
    }
}
