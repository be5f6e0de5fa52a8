/*
 * Declares a two-column container widget with Core integer sizes that default to 6 each, and a
 * validator requiring the two sizes to total 12.
 */
using System.ComponentModel;
using FluentValidation;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Widgets
{
    [DisplayName("Container - 2 Column")]
    
    public class TwoColumn : ContentWidget
    {
        protected internal virtual int TotalColumnSize => this.LeftColumnSize + this.RightColumnSize;

        [IntegerContentField(IsRequired = true)]
        public virtual int LeftColumnSize
        {
            get { return this.GetValue("LeftColumnSize", 6, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("LeftColumnSize", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [IntegerContentField(IsRequired = true)]
        public virtual int RightColumnSize
        {
            get { return this.GetValue("RightColumnSize", 6, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("RightColumnSize", value, fieldType: Data.Entities.FieldType.Core); }
        }
    }

    public class TwoColumnValidator : AbstractValidator<TwoColumn>, IDependency
    {
        public TwoColumnValidator()
       {
           // Example: 8 and 4 pass, while 6 and 7 total 13 and fail. Neither size is bounded on
           // its own here, so -2 and 14 also pass.
           this.RuleFor(o => o.TotalColumnSize).Must(o => o == 12).WithMessage("The total of the two columns must add up to 12.");
        }
   }
}
