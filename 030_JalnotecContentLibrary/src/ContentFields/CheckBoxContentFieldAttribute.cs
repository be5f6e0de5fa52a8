/*
 * Property attribute whose only behavior is to select the CheckBox template for the marked content
 * field.
 */
using Jalnotec.WebFramework.Content.Attributes;
using System;

namespace Jalnotec.ContentLibrary.ContentFields
{
    [AttributeUsage(AttributeTargets.Property)]
    public class CheckBoxContentFieldAttribute : ContentFieldAttribute
    {
        public CheckBoxContentFieldAttribute()
        {
            this.Template = "CheckBox";
        }
    }
}
