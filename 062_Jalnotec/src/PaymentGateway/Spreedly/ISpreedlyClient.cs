/*
 * Declares Spreedly calls in two groups: Purchase, Authorize, Verify, Retain and Store take a
 * PaymentInfo, while Capture, MakeVoid and Refund take a ProcessedPaymentInfo.
 */
namespace Jalnotec.PaymentGateway.Spreedly
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Spreedly.Dto;
    
    public interface ISpreedlyClient : IDependency
    {        
        TransactionResponse Purchase(PaymentInfo payment);

        TransactionResponse Authorize(PaymentInfo payment);
        
        TransactionResponse Capture(ProcessedPaymentInfo processedPayment);

        TransactionResponse MakeVoid(ProcessedPaymentInfo processedPayment);

        TransactionResponse Refund(ProcessedPaymentInfo processedPayment);
        
        TransactionResponse Verify(PaymentInfo payment);
        
        TransactionResponse Retain(PaymentInfo payment);
        
        /// <summary>
        /// Store alone returns StoreResponse; every other transaction call returns
        /// TransactionResponse.
        /// </summary>
        StoreResponse Store(PaymentInfo payment);

        void OverrideSettingsWebsiteId(Guid websiteId);
    }
}
