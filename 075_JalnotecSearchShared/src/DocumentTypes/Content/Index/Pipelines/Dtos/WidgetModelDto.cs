/*
 * A widget's content model with its type; its fields feed the page's body text.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Dtos
{
    public class WidgetModelDto : ContentModelDto
    {
        public string Type { get; set; }
    }
}
