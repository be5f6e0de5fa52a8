/*
 * Marks a property as a multi-line text field rendered with the TextArea template.
 */
namespace Jalnotec.ContentLibrary.ContentFields
{
    using System;

    using Jalnotec.WebFramework.Content.Attributes;

    [AttributeUsage(AttributeTargets.Property)]
    public class TextAreaContentFieldAttribute : ContentFieldAttribute
    {
        public TextAreaContentFieldAttribute()
        {
            this.Template = "TextArea";
        }
    }
}
