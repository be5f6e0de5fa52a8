/*
 * Marks a property as a page selection field rendered with the SelectedPage template.
 */
namespace Jalnotec.ContentLibrary.ContentFields
{
    using System;

    using Jalnotec.WebFramework.Content.Attributes;

    [AttributeUsage(AttributeTargets.Property)]
    public class SelectedPageContentFieldAttribute : ContentFieldAttribute
    {
        public SelectedPageContentFieldAttribute()
        {
            this.Template = "SelectedPage";
        }
    }
}
