/*
 * For a caller who is a salesperson, lists the price calculation methods the quote screen may
 * offer, using the RFQ settings and that salesperson's limits. Non-salesperson callers pass
 * straight to the next handler, and CalculationMethods is not set by this step.
 */
namespace Jalnotec.Rfq.Services.Handlers.GetQuoteHandler
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Rfq.Services.Dtos;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName(nameof(GetCalculationMethods))]
    public sealed class GetCalculationMethods : HandlerBase<GetQuoteParameter, GetQuoteResult>
    {
        private readonly RfqSettings rfqSettings;
        private readonly ITranslationLocalizer translationLocalizer;

        public GetCalculationMethods(RfqSettings rfqSettings, ITranslationLocalizer translationLocalizer)
        {
            this.rfqSettings = rfqSettings;
            this.translationLocalizer = translationLocalizer;
        }

        public override int Order => 800;

        public override GetQuoteResult Execute(IUnitOfWork unitOfWork, GetQuoteParameter parameter, GetQuoteResult result)
        {
            // The remembered profile stands in when no one is signed in; the profile's Id then
            // finds the salesperson.
            var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            var salesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(userProfile.Id);
            if (salesperson == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Each method is added only when its setting is on, in the fixed order List, Customer,
            // Margin. For example, with the list-price and unit-cost settings on and the
            // customer-price setting off, the result is List then Margin.
            result.CalculationMethods = new System.Collections.Generic.List<CalculationMethodDto>();
            if (this.rfqSettings.DisplayListPrice)
            {
                result.CalculationMethods.Add(new CalculationMethodDto
                {
                    Value = RfqCalculationMethod.List,
                    Name = RfqCalculationMethod.List.ToString(),
                    DisplayName = this.translationLocalizer.TranslateLabel("Discount List"),
                    MaximumDiscount = salesperson.MaxDiscountPercent,
                });
            }

            if (this.rfqSettings.DisplayCustomerPrice)
            {
                result.CalculationMethods.Add(new CalculationMethodDto
                {
                    Value = RfqCalculationMethod.Customer,
                    Name = RfqCalculationMethod.Customer.ToString(),
                    DisplayName = this.translationLocalizer.TranslateLabel("Discount Customer"),
                    MaximumDiscount = salesperson.MaxDiscountPercent,
                });
            }

            if (this.rfqSettings.DisplayUnitCost)
            {
                result.CalculationMethods.Add(new CalculationMethodDto
                {
                    Value = RfqCalculationMethod.Margin,
                    Name = RfqCalculationMethod.Margin.ToString(),
                    DisplayName = this.translationLocalizer.TranslateLabel("Above Margin"),
                    MinimumMargin = salesperson.MinMarginAllowed,
                });
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
