/*
 * Builds the cart's payment options when they are requested and a bill-to exists. Otherwise it
 * passes straight to the next handler. The list starts with the bill-to's terms payment method, if
 * PO numbers are shown, the method is not a card and the bill-to is not on credit hold. When
 * credit cards are shown, active card methods, stored payment profiles, accepted card types and
 * expiry month and year lists are added. Finally, the cart's current method is picked from that
 * list by its TermsCode. ShowPoNumber and ShowCreditCard are read from the result and are set by
 * GetCartCreateResultHandler.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Payments.Services;
    using Jalnotec.Payments.Services.Parameters;

    /// <summary>
    /// Builds payment options. It runs at Order 1550, after the settings step (PopulateSettings, 1500)
    /// has set ShowPoNumber and ShowCreditCard.
    /// </summary>
    [DependencyName("GetCartPaymentOptionsHandler")]
    public class GetCartPaymentOptionsHandler : HandlerBase<GetCartParameter, GetCartResult>
    {
        public GetCartPaymentOptionsHandler(
            Lazy<ITranslationLocalizer> translationLocalizer,
            Lazy<IPaymentService> paymentService,
            CheckoutSettings checkoutSettings)
        {
            this.PaymentService = paymentService;
            this.TranslationLocalizer = translationLocalizer;
            this.CheckoutSettings = checkoutSettings;
        }

        protected readonly Lazy<ITranslationLocalizer> TranslationLocalizer;
        protected readonly Lazy<IPaymentService> PaymentService;
        protected readonly CheckoutSettings CheckoutSettings;

        public override int Order => 1550;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            var billTo = SiteContext.Current.BillTo;
            if (!parameter.GetPaymentOptions || billTo == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var customerOrder = result.Cart;

            var paymentMethodRepository = unitOfWork.GetRepository<PaymentMethod>();
            // The bill-to's terms code is used as the natural key of its payment method, and there
            // may be no match.
            var customerPaymentMethod = paymentMethodRepository.GetByNaturalKey(billTo.TermsCode);
            result.PaymentOptions = new PaymentOptionsDto();

            if (result.ShowPoNumber && customerPaymentMethod != null && !customerPaymentMethod.IsCreditCard && !billTo.CreditHold)
            {
                // Active means ActivateOn is strictly before now and DeactivateOn is after now,
                // with a null DeactivateOn treated as never. ToList runs the query before Select,
                // so descriptions are translated in memory.
                result.PaymentOptions.PaymentMethods = paymentMethodRepository.GetTable()
                    .Where(p => p.ActivateOn < DateTimeProvider.Current.Now && (p.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now && p.Name.Equals(customerPaymentMethod.Name)).ToList()
                    .Select(p => new PaymentMethodDto
                    {
                        Name = p.Name,
                        IsCreditCard = p.IsCreditCard,
                        Description = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.PaymentMethod, p.Description)
                    }).ToList();
            }

            // Card methods and stored profiles are appended after the terms method, so the terms
            // method stays first in the list.
            this.PopulateCreditCartOptions(unitOfWork, result, paymentMethodRepository, billTo.Id);
            // Matches ignore case. When nothing matches, PaymentMethod is null.
            result.PaymentMethod = result.PaymentOptions.PaymentMethods.FirstOrDefault(p => p.Name.EqualsIgnoreCase(customerOrder.TermsCode));

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual void PopulateCreditCartOptions(IUnitOfWork unitOfWork, GetCartResult result, IRepository<PaymentMethod> paymentMethodRepository, Guid customerId)
        {
            if (!result.ShowCreditCard)
            {
                return;
            }

            // Uses the same active-window test as the terms lookup, but takes every card method,
            // not a named one.
            paymentMethodRepository.GetTable().Where(p => p.ActivateOn < DateTimeProvider.Current.Now && (p.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now && p.IsCreditCard).ToList()
                .Select(p => new PaymentMethodDto
                {
                    Name = p.Name,
                    IsCreditCard = p.IsCreditCard,
                    Description = this.TranslationLocalizer.Value.Translate(TranslationDictionarySource.PaymentMethod, p.Description)
                }).Each(t => result.PaymentOptions.PaymentMethods.Add(t));

            var getPaymentSettingsParameter = new GetPaymentSettingsParameter();
            var paymentSettingsResult = this.PaymentService.Value.GetPaymentSettings(getPaymentSettingsParameter);
            // Profiles are offered only when the settings call succeeds and the gateway reports
            // stored-profile support.
            result.PaymentOptions.CanStorePaymentProfile = paymentSettingsResult.ResultCode == ResultCode.Success && paymentSettingsResult.SupportsStoredPaymentProfiles;
            this.PopulatePaymentProfile(result.PaymentOptions, customerId);

            // The setting is split on '|', and each card type is paired with its upper-cased form.
            // For example, "aaa|bbb" becomes ("aaa","AAA") and ("bbb","BBB").
            result.PaymentOptions.CardTypes = this.CheckoutSettings.AcceptedCreditCards.Split('|').Select(c => new KeyValuePair<string, string>(c, c.ToUpper())).ToList();

            this.GenerateExpirationDate(result);
        }

        protected virtual void GenerateExpirationDate(GetCartResult result)
        {
            // Month names come from the current thread culture and are paired with 1 to 12. Years
            // run from the current year Y through Y+9, ten entries in all.
            result.PaymentOptions.ExpirationMonths = Enumerable.Range(1, 12).Select(i => new KeyValuePair<string, int>(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.GetMonthName(i), i)).ToList();
            result.PaymentOptions.ExpirationYears = Enumerable.Range(DateTimeProvider.Current.Now.Year, 10).Select(i => new KeyValuePair<int, int>(i, i)).ToList();
        }

        protected virtual void PopulatePaymentProfile(PaymentOptionsDto paymentOptions, Guid customerId)
        {
            if (!paymentOptions.CanStorePaymentProfile)
            {
                return;
            }

            var paymentProfileCollectionResult = this.PaymentService.Value.GetPaymentProfileCollection(new GetPaymentProfileCollectionParameter
            {
                BillToId = customerId
            });

            if (paymentProfileCollectionResult.ResultCode == ResultCode.Success)
            {
                // Each stored profile is added as a non-card entry. Its name is the profile id,
                // and its description combines the masked number, the expiration and the card
                // type.
                paymentProfileCollectionResult.PaymentProfiles.ToList().ForEach(p => paymentOptions.PaymentMethods.Add(new PaymentMethodDto
                {
                    Name = p.PaymentProfileId,
                    Description = p.MaskedCardNumber + " " + p.Expiration + " " + p.CardType,
                    IsCreditCard = false,
                    IsPaymentProfile = true
                }));
            }
        }
    }
}
