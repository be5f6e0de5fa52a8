/*
 * FluentValidation validator for pages that rejects a non-blank name already in use, asking
 * IPageValidationService with the page's variant and content keys. The non-generic class fixes the
 * page type to TemplatePage and only passes the service through.
 */
using FluentValidation;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.ContentLibrary.Pages
{
    public class TemplatePageValidator : TemplatePageValidator<TemplatePage>
    {
        public TemplatePageValidator(IPageValidationService pageValidationService) : base(pageValidationService)
        {
        }
    }

    public class TemplatePageValidator<T> : AbstractValidator<T>, IDependency where T : AbstractPage
    {
        protected readonly IPageValidationService PageValidationService;

        public TemplatePageValidator(IPageValidationService pageValidationService)
        {
            PageValidationService = pageValidationService;

            // Blank names skip the uniqueness rule entirely, so this validator never reports an
            // error for them.
            When(o => !o.Name.IsBlank(), () =>
            {
                // The page and name go to the service; when IsNameInUse returns true the rule
                // fails with the message below.
                RuleFor(o => o.Name).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must((o, name) => !PageValidationService.IsNameInUse(o.VariantKey, o.ContentKey, name)).WithMessage("The provided name is already in use");
            });
        }
    }
}
