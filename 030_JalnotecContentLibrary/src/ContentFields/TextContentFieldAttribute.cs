/*
 * Marks a property as a text field with an optional regular expression and a message for values
 * that fail it.
 */
namespace Jalnotec.ContentLibrary.ContentFields
{
    using System;

    using Jalnotec.WebFramework.Content.Attributes;

    [AttributeUsage(AttributeTargets.Property)]
    public class TextContentFieldAttribute : ContentFieldAttribute
    {
        public string RegExValidation { get; set; }

        public string InvalidRegExMessage { get; set; }

        public TextContentFieldAttribute()
        {
            // This message is the default unless InvalidRegExMessage is set.
            this.InvalidRegExMessage = "Value is invalid.";
            this.Template = "Text";
        }
    }
}
