/*
 * FluentValidation rule requiring the four column widths of a `FourColumn` to add up to exactly
 * 12.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using FluentValidation;
    using Jalnotec.Core.Interfaces.Dependency;

    public class FourColumnValidator : AbstractValidator<FourColumn>, IDependency
    {
        public FourColumnValidator()
        {
            this.RuleFor(o => o.TotalColumnSize).Must(o => o == 12).WithMessage("The total of the four columns must add up to 12.");
        }
    }
}
