/*
 * Text field attribute that adds a digit-pattern regex with its error message, and reports the
 * text field attribute as its GenericType.
 */
using System;

namespace Jalnotec.ContentLibrary.ContentFields
{
    public class IntegerContentFieldAttribute : TextContentFieldAttribute
    {
        public IntegerContentFieldAttribute()
            : base()
        {
            this.RegExValidation = @"[0-9]+";
            this.InvalidRegExMessage = "Value is an invalid integer.";
        }

        public override Type GenericType
        {
            get
            {
                return typeof(TextContentFieldAttribute);
            }
        }
    }
}
