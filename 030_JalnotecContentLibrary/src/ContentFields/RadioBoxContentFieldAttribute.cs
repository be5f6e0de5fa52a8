/*
 * Builds a radio box field whose items come from the values of an enum type. Each item carries a
 * label, its raw name, and an optional tooltip description and alignment read from a
 * TooltipAttribute.
 */
using Jalnotec.ContentLibrary.Models;
using Jalnotec.WebFramework.Content.Attributes;
using System;
using System.Linq;

namespace Jalnotec.ContentLibrary.ContentFields
{
    public class RadioBoxContentFieldAttribute : ContentFieldAttribute
    {
        public virtual System.Collections.Generic.ICollection<RadioBoxItemModel> Options { get; set; }

        /// <summary>
        /// Sets the template shared by both constructors; the public one chains here first.
        /// </summary>
        internal RadioBoxContentFieldAttribute()
        {
            Template = "RadioBox";
        }

        public RadioBoxContentFieldAttribute(Type enumType)
            : this()
        {
            // Any non-enum type fails at construction with InvalidOperationException.
            if (!enumType.IsEnum)
            {
                throw new InvalidOperationException("You cannot use the RadioBoxContentFieldAttribute with the type " + enumType + " because it is not an Enum");
            }

            Options = Enum.GetValues(enumType)
                .Cast<Enum>()
                .Select(o => {
                    var name = o.ToString();
                    // Reads the TooltipAttribute placed on the enum member's field, such as those
                    // on DisplayTopSellersFromType.
                    var tooltipAttributes = (TooltipAttribute[])o.GetType().GetField(name).GetCustomAttributes(typeof(TooltipAttribute), false);

                    // Without a tooltip the alignment is the enum's default value and the
                    // description is null.
                    var alignment = tooltipAttributes.Length > 0 ? tooltipAttributes[0].Alignment : default(TooltipAttribute.HorizontalAlignment);

                    var description = tooltipAttributes?.Length > 0 ? tooltipAttributes[0].Description : null;

                    // The label is SplitCamelCase of the name and the value is the raw name. Items
                    // keep the order Enum.GetValues returns.
                    return new RadioBoxItemModel(name.SplitCamelCase(), name, description, alignment);
                    })
                .ToArray();
        }
    }
}
