/*
 * Property attribute selecting the DatePicker template, with an IncludeTimePicker flag that is
 * false unless set where the attribute is applied.
 */
using System;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.ContentFields
{
  [AttributeUsage(AttributeTargets.Property)]
  public class DatePickerFieldAttribute : ContentFieldAttribute
    {
        public bool IncludeTimePicker { get; set; }

        public DatePickerFieldAttribute()
        {
            this.Template = "DatePicker";
        }
    }
}
