/*
 * Check box attribute rendered with the DisabledCheckBox template while reporting the plain check
 * box attribute as its GenericType.
 */
using System;

namespace Jalnotec.ContentLibrary.ContentFields
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DisabledCheckBoxContentFieldAttribute : CheckBoxContentFieldAttribute
    {
        public DisabledCheckBoxContentFieldAttribute()
        {
            this.Template = "DisabledCheckBox";
        }

        /// <summary>
        /// Returns the base check box type rather than this type, so any lookup by GenericType sees
        /// a CheckBoxContentFieldAttribute.
        /// </summary>
        public override Type GenericType
        {
            get
            {
                return typeof(CheckBoxContentFieldAttribute);
            }
        }
    }
}
