/*
 * Declares the Adyen calls the gateway depends on: a payment through Authorize or Sale, later
 * changes through ModifyTransaction, listing and disabling stored cards, and a redirect's payment
 * details. Each call takes its request model and returns the matching answer model.
 */
namespace Jalnotec.PaymentGateway.Adyen.Service
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Adyen.Service.Models;

    /// <summary>Calls Adyen's Payment, Checkout and Recurring APIs for the gateway.</summary>
    public interface IAdyenClient : IDependency
    {
        /// <summary>
        /// Its PaymentResult reads resultCode into AuthResultCodeEnum, which has fewer codes than
        /// the PaymentResponse that Sale returns.
        /// </summary>
        PaymentResult Authorize(AuthoriseRequest request, TransactionType transactionType);

        PaymentResponse Sale(PaymentRequest request, TransactionType transactionType);

        ModificationResult ModifyTransaction(ModificationRequest request, TransactionType transactionType);

        RecurringDetailsResult GetListRecurring(RecurringDetailsRequest request);

        DisableResult DisableRecurring(DisableRequest request);

        PaymentDetailsResponse GetPaymentDetails(PaymentDetailsRequest request);

        /// <summary>Reads the given website's settings in later calls.</summary>
        void OverrideWebsiteSettings(Guid websiteId);
    }
}
