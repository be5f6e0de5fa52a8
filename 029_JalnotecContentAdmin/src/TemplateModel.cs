/*
 * Holds one selectable template: its display name, lookup key and template kind.
 */
namespace Jalnotec.ContentAdmin
{
    public class TemplateModel
    {
        public string Name { get; set; }

        public string Key { get; set; }

        public TemplateType TemplateType { get; set; }
    }
}
