/*
 * Marks a content property to be edited with the "DatePicker" template, with a settable flag for
 * also including a time picker.
 */
using System;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Mvc.CTAs;

namespace Jalnotec.ContentLibrary.ContentFields
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DatePickerField : ContentFieldAttribute
    {
        public bool IncludeTimePicker { get; set; }

        public DatePickerField()
        {
            base.Template = "DatePicker";
        }
    }
}
