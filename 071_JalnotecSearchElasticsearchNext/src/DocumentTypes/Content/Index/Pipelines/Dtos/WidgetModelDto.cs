/*
 * A widget's content model plus its widget type name.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Dtos
{
    public class WidgetModelDto : ContentModelDto
    {
        public string Type { get; set; }
    }
}
