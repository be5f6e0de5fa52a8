/*
 * Registered as "Image", this converter keeps the generic widget conversion but handles the Link
 * field specially: it maps the name to "imageLink" and wraps the value.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;
    using System.Dynamic;

    [DependencyName("Image")]
    public class ImageConverter : GenericWidgetConverter
    {
        protected override IDictionary<string, string> GetContentModelFieldNameMapping()
        {
            return new Dictionary<string, string>
            {
                { "Link", "imageLink" }
            };
        }

        /// <summary>
        /// Link becomes an expando object with type "Url" and value set to the field's string, e.g.
        /// "/about" gives { type: "Url", value: "/about" }; every other field falls to the base.
        /// </summary>
        protected override object GetContentModelFieldValue(ContentItemField itemField, ContentItem item)
        {
            if (itemField.FieldName == "Link")
            {
                dynamic value = new ExpandoObject();
                value.type = "Url";
                value.value = itemField.StringValue;
                return value;
            }

            return base.GetContentModelFieldValue(itemField, item);
        }
    }
}
