/*
 * Property attribute selecting the ColorPicker template; its constructor is internal, so only this
 * assembly can apply or create it.
 */
using System;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.ContentFields
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ColorPickerContentFieldAttribute : ContentFieldAttribute
    {
        internal ColorPickerContentFieldAttribute() : base()
        {
            this.Template = "ColorPicker";
        }
    }
}
