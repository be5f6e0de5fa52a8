/*
 * Declares the operations of the gateway client. Calls that start a payment take a PaymentInfo.
 * Capture, void and refund act on an earlier transaction, so they take a ProcessedPaymentInfo
 * carrying that transaction's Token. Store returns a StoreResponse; every other call returns a
 * TransactionResponse.
 */
using Jalnotec.PaymentGateway.Spreedly.Dto;
using System;

namespace Jalnotec.PaymentGateway.Spreedly
{
	public interface ISpreedlyClient : Core.Interfaces.Dependency.IDependency
	{
		TransactionResponse Purchase(PaymentInfo payment);
		TransactionResponse Authorize(PaymentInfo payment);
		TransactionResponse Capture(ProcessedPaymentInfo processedPayment);
		TransactionResponse MakeVoid(ProcessedPaymentInfo processedPayment);
		TransactionResponse Refund(ProcessedPaymentInfo processedPayment);
		TransactionResponse Verify(PaymentInfo payment);
		TransactionResponse Retain(PaymentInfo payment);
		StoreResponse Store(PaymentInfo payment);
		void OverrideSettingsWebsiteId(Guid websiteId);
	}
}
