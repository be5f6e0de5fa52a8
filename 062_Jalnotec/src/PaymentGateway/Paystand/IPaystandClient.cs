/*
 * Declares creating Paystand payments, creating refunds against a payment id, and switching the
 * settings website.
 */
namespace Jalnotec.PaymentGateway.Paystand
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.PaymentGateway.Paystand.Dto;
    
    public interface IPaystandClient : IDependency
    {
        Payment CreatePayment(Payment createPaymentRequest);

        Refund CreateRefund(Refund refund, string paymentId);

        void OverrideSettingsWebsiteId(Guid websiteId);
    }
}
