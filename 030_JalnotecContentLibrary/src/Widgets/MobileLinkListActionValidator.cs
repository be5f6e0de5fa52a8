/*
 * FluentValidation rules for link list actions: when Type is exactly Custom, Text and Url must
 * each be non-empty, each checked in its own When block with its own message.
 */
using FluentValidation;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class MobileLinkListActionValidator : AbstractValidator<MobileLinkListAction>, IDependency
    {
        public MobileLinkListActionValidator()
        {
            When(o => o.Type.Equals("Custom"), () =>
            {
                RuleFor(o => o.Text).NotEmpty().WithMessage("Text cannot be empty");
            });

            When(o => o.Type.Equals("Custom"), () =>
            {
                RuleFor(o => o.Url).NotEmpty().WithMessage("Url cannot be empty");
            });
        }
    }
}
