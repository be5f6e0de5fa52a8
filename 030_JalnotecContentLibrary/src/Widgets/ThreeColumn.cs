/*
 * Declares a three-column container widget whose column sizes are stored as Core integer fields,
 * plus a validator that rejects any set of sizes not totalling 12. Each size defaults to 4 when
 * unset, so a new container passes.
 */
using System.ComponentModel;
using FluentValidation;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Widgets
{
    [DisplayName("Container - 3 Column")]
    
    public class ThreeColumn : ContentWidget
    {
        /// <summary>
        /// Computed from the three stored sizes rather than stored itself; the validator rule
        /// targets it.
        /// </summary>
        protected internal virtual int TotalColumnSize => this.LeftColumnSize + this.CenterColumnSize + this.RightColumnSize;

        [IntegerContentField(IsRequired = true)]
        public virtual int LeftColumnSize
        {
            get { return this.GetValue("LeftColumnSize", 4, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("LeftColumnSize", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [IntegerContentField(IsRequired = true)]
        public virtual int CenterColumnSize
        {
            get { return this.GetValue("CenterColumnSize", 4, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("CenterColumnSize", value, fieldType: Data.Entities.FieldType.Core); }
        }

        [IntegerContentField(IsRequired = true)]
        public virtual int RightColumnSize
        {
            get { return this.GetValue("RightColumnSize", 4, fieldType: Data.Entities.FieldType.Core); }
            set { this.SetValue("RightColumnSize", value, fieldType: Data.Entities.FieldType.Core); }
        }
    }

    public class ThreeColumnValidator : AbstractValidator<ThreeColumn>, IDependency
    {
        public ThreeColumnValidator()
       {
           // Example: sizes 3, 6 and 3 total 12 and pass, while 4, 4 and 5 total 13 and fail with
           // the message. No single size is bounded here, so 0, 0 and 12 also pass.
           this.RuleFor(o => o.TotalColumnSize).Must(o => o == 12).WithMessage("The total of the three columns must add up to 12.");
        }
   }
}
