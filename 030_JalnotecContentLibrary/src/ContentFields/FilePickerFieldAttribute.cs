/*
 * Property attribute for the FilePicker template; ResourceType defaults to "UserFiles" unless set
 * where the attribute is applied.
 */
using System;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.ContentFields
{
  [AttributeUsage(AttributeTargets.Property)]
  public class FilePickerFieldAttribute : ContentFieldAttribute
    {
        public string ResourceType { get; set; } = "UserFiles";

        public FilePickerFieldAttribute()
        {
            this.Template = "FilePicker";
        }
    }
}
