/*
 * Converts rich content widgets by renaming the classic Body field to "content"; all other
 * conversion steps come from the generic widget converter.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;

    [DependencyName("RichContent")]
    public class RichContentConverter : GenericWidgetConverter
    {
        protected override IDictionary<string, string> GetContentModelFieldNameMapping()
        {
            return new Dictionary<string, string>
            {
                { "Body", "content" }
            };
        }

        /// <summary>
        /// Body is always reported as contextual; any other field gets the base class's answer.
        /// </summary>
        protected override bool IsContextualField(ContentItemField itemField, ContentItem item)
        {
            if (itemField.FieldName == "Body")
            {
                return true;
            }

            return base.IsContextualField(itemField, item);
        }
    }
}
