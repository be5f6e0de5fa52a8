/*
 * Adds no rules of its own; NewsList pages get the base content page validation, built on the
 * injected service.
 */
using FluentValidation;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.ContentLibrary.Pages {
    public class NewsListValidator : ContentPageValidator<NewsList> {
        public NewsListValidator(IPageValidationService pageValidationService) : base(pageValidationService) {
        }
    }
}
