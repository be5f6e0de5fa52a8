/*
 * Rejects NumberOfPreviousSearches outside 1 to 10 inclusive: 1 and 10 pass, while 0 and 11 fail
 * with the message.
 */
using FluentValidation;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class MobileSearchHistoryValidator : AbstractValidator<MobileSearchHistory>, IDependency
    {
        public MobileSearchHistoryValidator()
        {
            RuleFor(o => o.NumberOfPreviousSearches)
                .Must(o => o >= 1 && o <= 10)
                .WithMessage("The number of previous searches must be between 1 and 10");
        }
    }
}
