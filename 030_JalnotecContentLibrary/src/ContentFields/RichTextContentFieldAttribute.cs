/*
 * Marks a property as a rich text field. The HTML set on it is reparsed before it is kept.
 */
namespace Jalnotec.ContentLibrary.ContentFields
{
    using System;

    using Jalnotec.WebFramework.Content.Attributes;

    [AttributeUsage(AttributeTargets.Property)]
    public class RichTextContentFieldAttribute : ContentFieldAttribute, IContentFieldCleanOnSetValue<string>
    {
        public RichTextContentFieldAttribute()
        {
            this.Template = "RichText";
        }

        public string CleanSetValue(string value)
        {
            // A null value is passed through as null.
            if (value == null)
            {
                return null;
            }

            // The HTML is parsed and written back out from HtmlAgilityPack's document tree.
            var html = new HtmlAgilityPack.HtmlDocument();
            html.LoadHtml(value);

            return html.DocumentNode.OuterHtml;
        }
    }
}
