/*
 * Declares FluentValidation rules that check a content page's URL, name and variant name through a
 * page validation service passed to the constructor. Each rule sits inside a When condition, so a
 * blank field gets no error from this validator. The URL rules apply only when three things hold:
 * the page type lacks SkipContentPageUrlValidationAttribute, the URL is not blank, and
 * ExperimentId has no value.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using FluentValidation;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    /// <summary>
    /// Validator for content pages.
    /// </summary>
    /// <typeparam name="T">The derived Jalnotec Content Page class you want to validate.</typeparam>
    public class ContentPageValidator<T> : AbstractValidator<T>, IDependency
        where T : ContentPage
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentPageValidator{T}"/> class.
        /// </summary>
        /// <param name="pageValidationService">The page validation service.</param>
        public ContentPageValidator(IPageValidationService pageValidationService)
        {
            PageValidationService = pageValidationService;

            // GetCustomAttributes is called on the runtime type with inherit set to true. An
            // attribute declared on a base page class therefore also counts, as long as the
            // attribute type permits inheritance.
            When(
                o => !o.GetType().GetCustomAttributes(true).Any(p => p is SkipContentPageUrlValidationAttribute)
                     && !o.Url.IsBlank()
                     && !o.ExperimentId.HasValue,
                () =>
                {
                    // With StopOnFirstFailure the checks run in order and stop at the first
                    // failure. A malformed URL is never checked for use, and a URL already in use
                    // is never compared with microsite names. The page itself is passed to the
                    // in-use check along with the URL.
                    RuleFor(o => o.Url)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must((o, url) => PageValidationService.IsValidUrl(url))
                            .WithMessage("The provided URL is invalid. Must be of the form \"/myurl\".")
                        .Must((o, url) => !PageValidationService.IsUrlInUse(url, o))
                            .WithMessage("The provided URL is already in use.")
                        .Must((o, url) => !PageValidationService.IsUrlInUseByMicrosite(url))
                            .WithMessage("The provided URL matches the name of a microsite and can not be used for a content URL.");
                });

            When(
                o => !o.Name.IsBlank(),
                () =>
                {
                    // The uniqueness check sends the page's variant key, content key and website
                    // id along with the name.
                    RuleFor(o => o.Name)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must((o, name) => !PageValidationService.IsNameInUse(o.VariantKey, o.ContentKey, name, o.WebsiteId))
                            .WithMessage("The provided name is already in use");
                });

            When(
                o => !o.VariantName.IsBlank(),
                () =>
                {
                    // Unlike the name check, this one passes no website id, only the variant and
                    // content keys.
                    RuleFor(o => o.VariantName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must((o, variantName) => !PageValidationService.IsVariantNameInUse(o.VariantKey, o.ContentKey, variantName))
                            .WithMessage("The provided variant name is already in use");
                });
        }

        #endregion

        #region Properties

        /// <summary>
        /// The rule lambdas read this field each time validation runs.
        /// </summary>
        protected readonly IPageValidationService PageValidationService;

        #endregion
    }
}
